/*
 * Serializable record of one course download by an account, with its time and client IP text.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbCourseDownloadRecord:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TbCourseDownloadRecord
	{
		public TbCourseDownloadRecord()
		{}
		#region Model
		private int _ID;
		private int _AccountID;
		private int _CourseID;
		private DateTime _DownloadTime;
		private string _IPAddress;
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		public int AccountID
		{
			set{ _AccountID=value;}
			get{return _AccountID;}
		}
		public int CourseID
		{
			set{ _CourseID=value;}
			get{return _CourseID;}
		}
		public DateTime DownloadTime
		{
			set{ _DownloadTime=value;}
			// Returns a fixed fallback date while the field still holds DateTime.MinValue, its
			// value until assigned.
			get{if (_DownloadTime==DateTime.MinValue) return Convert.ToDateTime("1990-01-01 00:00:00"); else return _DownloadTime;}
		}
		public string IPAddress
		{
			// Strings over 20 chars are ignored and the old address stays; a dotted IPv4 text is
			// at most 15 chars, so it always fits.
			set{ if(value==null || value.Length<=20){_IPAddress=value;}}
			get{return _IPAddress;}
		}
		#endregion Model

	}
}
