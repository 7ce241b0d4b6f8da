/*
 * Serializable record linking an account to a program, with the time it was submitted.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbCourseClientRecord:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TbCourseClientRecord
	{
		public TbCourseClientRecord()
		{}
		#region Model
		private int _ID;
		private int _AccountID;
		private int _ProgramID;
		private DateTime _SubmitTime;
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
		public int ProgramID
		{
			set{ _ProgramID=value;}
			get{return _ProgramID;}
		}
		/// <summary>
		/// 提交时间
		/// </summary>
		public DateTime SubmitTime
		{
			set{ _SubmitTime=value;}
			// An unset time is DateTime.MinValue, so the getter substitutes a fixed fallback date;
			// callers never read MinValue, even after assigning it.
			get{if (_SubmitTime==DateTime.MinValue) return Convert.ToDateTime("1990-01-01 00:00:00"); else return _SubmitTime;}
		}
		#endregion Model

	}
}
