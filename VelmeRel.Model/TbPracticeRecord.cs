/*
 * Plain data holder with one field per property; apart from the two checks below, every setter
 * stores its value as given and every getter returns the field.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbPracticeRecord:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbPracticeRecord
	{
		public TbPracticeRecord()
		{}
		#region Model
		private int _ID;
		private int _AccountID;
		private int _VideoID;
		private DateTime _RecordTime;
		private string _IPAddress;
		/// <summary>
		/// 编号
		/// </summary>
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		/// <summary>
		/// 账户编号
		/// </summary>
		public int AccountID
		{
			set{ _AccountID=value;}
			get{return _AccountID;}
		}
		/// <summary>
		/// 视频编号
		/// </summary>
		public int VideoID
		{
			set{ _VideoID=value;}
			get{return _VideoID;}
		}
		/// <summary>
		/// 记录时间
		/// </summary>
		public DateTime RecordTime
		{
			set{ _RecordTime=value;}
			// Reads of an unset time (DateTime.MinValue) return 1990-01-01 00:00:00 instead, so
			// callers never see the minimum date.
			get{return (_RecordTime ==DateTime.MinValue)?Convert.ToDateTime("1990-01-01 00:00:00"):_RecordTime;}
		}
		/// <summary>
		/// IP地址
		/// </summary>
		public string IPAddress
		{
			// Only null or strings of at most 20 characters are stored; a 21-character value is
			// dropped silently and the old value stays.
			set{ if(value==null || value.Length<=20){  _IPAddress=value;} }
			get{return _IPAddress;}
		}
		#endregion Model

	}
}
