/*
 * Serializable record of one course visit by an account, with start and end times, a duration and
 * free-text details.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbCourseVisitRecord:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TbCourseVisitRecord
	{
		public TbCourseVisitRecord()
		{}
		#region Model
		private int _ID;
		private int _CourseID;
		private int _AccountID;
		private DateTime _StartTime;
		private DateTime _EndTime;
		private int _Duration;
		private string _Details;
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		public int CourseID
		{
			set{ _CourseID=value;}
			get{return _CourseID;}
		}
		public int AccountID
		{
			set{ _AccountID=value;}
			get{return _AccountID;}
		}
		public DateTime StartTime
		{
			set{ _StartTime=value;}
			// Both times fall back to the same fixed date when unset, so an unset pair reads as
			// equal start and end.
			get{if (_StartTime==DateTime.MinValue) return Convert.ToDateTime("1990-01-01 00:00:00"); else return _StartTime;}
		}
		public DateTime EndTime
		{
			set{ _EndTime=value;}
			get{if (_EndTime==DateTime.MinValue) return Convert.ToDateTime("1990-01-01 00:00:00"); else return _EndTime;}
		}
		public int Duration
		{
			// Stored independently; nothing here derives it from StartTime and EndTime, so the
			// three values are not kept in step.
			set{ _Duration=value;}
			get{return _Duration;}
		}
		public string Details
		{
			// Details take up to 4000 chars; a longer text is dropped whole, not truncated, and
			// the previous details stay.
			set{ if(value==null || value.Length<=4000){_Details=value;}}
			get{return _Details;}
		}
		#endregion Model

	}
}
