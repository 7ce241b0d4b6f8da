/*
 * Serializable intermediate row pairing an account with a course and a record time.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// 临时中间表
	/// </summary>
	[Serializable]
	public class TbCourseTemp
	{
		public TbCourseTemp()
		{}
		#region Model
		private int _ID;
		private int _AccountID;
		private int _CourseID;
		private DateTime _RecordTime;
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
		public DateTime RecordTime
		{
			set{ _RecordTime=value;}
			// A record time that was never assigned reads as a fixed fallback date, not
			// DateTime.MinValue.
			get{if (_RecordTime==DateTime.MinValue) return Convert.ToDateTime("1990-01-01 00:00:00"); else return _RecordTime;}
		}
		#endregion Model

	}
}
