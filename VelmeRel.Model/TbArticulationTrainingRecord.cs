/*
 * Holds one submitted result for a student, linking teacher and student accounts, with name, sex,
 * age, the F0 fields, three list strings, a submit time and a processing State. String setters
 * silently drop over-length input, so an overlong list string is lost rather than cut. The class
 * keeps no rule between fields.
 */
using System;

namespace VelmeRel.Model
{
	/// <summary>
	/// 这是一个语训结束后科大语训系统把测试回传给studyDB，并推送给学校的记录。
	/// </summary>
	public class TbArticulationTrainingRecord
	{
		public TbArticulationTrainingRecord()
		{}
		#region Model
		private int _ID;
		private int _TeacherAccountID;
		private int _StudentAccountID;
		private string _StudentName;
		private string _StudentSex;
		private int _StudentAge;
		private decimal _F0;
		private string _F0Option;
		private string _F0Advice;
		private string _AnswerList;
		private string _ConfusedList;
		private string _PushCourseList;
		private DateTime _SubmitTime;
		private int _State;
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		public int TeacherAccountID
		{
			set{ _TeacherAccountID=value;}
			get{return _TeacherAccountID;}
		}
		public int StudentAccountID
		{
			set{ _StudentAccountID=value;}
			get{return _StudentAccountID;}
		}
		public string StudentName
		{
			// StudentName allows 15 characters here, fewer than in TbAsyncAssessmentRecord, and
			// accepts null.
			set{ if (value == null || value.Length <= 15) _StudentName=value;}
			get{return _StudentName;}
		}
		public string StudentSex
		{
			// Only null or exactly one character is stored; an empty string is ignored.
			set{ if (value == null || value.Length == 1) _StudentSex=value;}
			get{return _StudentSex;}
		}
		public int StudentAge
		{
			set{ _StudentAge=value;}
			get{return _StudentAge;}
		}
		public decimal F0
		{
			set{ _F0=value;}
			get{return _F0;}
		}
		/// <summary>
		/// 音高建议选择 1为偏 -3	离幼儿  2为合适3为偏4为离幼儿0-10+	该幼儿适合做32声训练
		/// </summary>
		public string F0Option
		{
			set{ if (value == null || value.Length <= 20) _F0Option=value;}
			get{return _F0Option;}
		}
		public string F0Advice
		{
			set{ if (value == null || value.Length <= 100) _F0Advice=value;}
			get{return _F0Advice;}
		}
		public string AnswerList
		{
			set{ if (value == null || value.Length <= 200) _AnswerList=value;}
			get{return _AnswerList;}
		}
		public string ConfusedList
		{
			set{ if (value == null || value.Length <= 2000) _ConfusedList=value;}
			get{return _ConfusedList;}
		}
		public string PushCourseList
		{
			// PushCourseList holds up to 4000 characters; anything longer leaves the earlier value
			// in place.
			set{ if (value == null || value.Length <= 4000) _PushCourseList=value;}
			get{return _PushCourseList;}
		}
		public DateTime SubmitTime
		{
			set{ _SubmitTime=value;}
			// An unset SubmitTime reads as 1990-01-01 00:00:00.
			get{return _SubmitTime == DateTime.MinValue ? Convert.ToDateTime("1990-01-01 00:00:00") : _SubmitTime;}
		}
		/// <summary>
		/// 记录处理状态，0为客户端回传结果，但尚未处理的，1已处理
		/// </summary>
		public int State
		{
			// State is a plain int; values other than 0 and 1 are not rejected.
			set{ _State=value;}
			get{return _State;}
		}
		#endregion Model

	}
}
