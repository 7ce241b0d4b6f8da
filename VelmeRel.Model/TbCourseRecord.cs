/*
 * Serializable record of one training session on a course by an account: training type, time and
 * client IP.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbCourseRecord:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TbCourseRecord
	{
		public TbCourseRecord()
		{}
		#region Model
		private int _ID;
		private int _AccountID;
		private int _CourseID;
		private int _TrainingType;
		private DateTime _RecordTime;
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
		/// <summary>
		/// 0:心算，1:听算
		/// </summary>
		public int TrainingType
		{
			// Any int is stored; the setter does not limit the value to the two codes listed
			// above.
			set{ _TrainingType=value;}
			get{return _TrainingType;}
		}
		public DateTime RecordTime
		{
			set{ _RecordTime=value;}
			// Reads a fixed fallback date rather than DateTime.MinValue while the time is unset.
			get{if (_RecordTime==DateTime.MinValue) return Convert.ToDateTime("1990-01-01 00:00:00"); else return _RecordTime;}
		}
		public string IPAddress
		{
			// Null is allowed; values over 20 chars are discarded without an error.
			set{ if(value==null || value.Length<=20){_IPAddress=value;}}
			get{return _IPAddress;}
		}
		#endregion Model

	}
}
