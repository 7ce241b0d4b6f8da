/*
 * Tracks one assessment record from creation through submission, reply and push, linking class,
 * teacher, student and consultant accounts. Each of the four DateTime getters reports 1990-01-01
 * for a stage whose time was never set, so an unreached stage and one stamped with that date look
 * the same to callers.
 */
using System;

namespace VelmeRel.Model
{
	/// <summary>
	/// TbAsyncAssessmentRecord:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbAsyncAssessmentRecord
	{
		public TbAsyncAssessmentRecord()
		{}
		#region Model
		private int _ID;
		private int _ClassID;
		private int _TeacherAccountID;
		private int _StudentAccountID;
		private string _StudentName;
		private int _ConsultantAccountID;
		private DateTime _CreateTime;
		private DateTime _SubmitTime;
		private DateTime _ReplyTime;
		private DateTime _PushTime;
		private string _IsOnline;
		private int _State;
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		public int ClassID
		{
			set{ _ClassID=value;}
			get{return _ClassID;}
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
			// StudentName refuses null and names over 20 characters, so a fresh object keeps it
			// null until valid text arrives.
			set{ if (value != null && value.Length <= 20) _StudentName=value;}
			get{return _StudentName;}
		}
		public int ConsultantAccountID
		{
			set{ _ConsultantAccountID=value;}
			get{return _ConsultantAccountID;}
		}
		public DateTime CreateTime
		{
			set{ _CreateTime=value;}
			get{return _CreateTime == DateTime.MinValue ? Convert.ToDateTime("1990-01-01 00:00:00") : _CreateTime;}
		}
		public DateTime SubmitTime
		{
			set{ _SubmitTime=value;}
			get{return _SubmitTime == DateTime.MinValue ? Convert.ToDateTime("1990-01-01 00:00:00") : _SubmitTime;}
		}
		public DateTime ReplyTime
		{
			set{ _ReplyTime=value;}
			// Example: with SubmitTime set and ReplyTime left at default, ReplyTime reads
			// 1990-01-01 00:00:00.
			get{return _ReplyTime == DateTime.MinValue ? Convert.ToDateTime("1990-01-01 00:00:00") : _ReplyTime;}
		}
		public DateTime PushTime
		{
			set{ _PushTime=value;}
			get{return _PushTime == DateTime.MinValue ? Convert.ToDateTime("1990-01-01 00:00:00") : _PushTime;}
		}
		public string IsOnline
		{
			// IsOnline takes only a non-null one-character string; null, "" and "10" are all
			// ignored.
			set{ if (value != null && value.Length == 1) _IsOnline=value;}
			get{return _IsOnline;}
		}
		public int State
		{
			set{ _State=value;}
			// State is an unchecked int; the order of stages is not enforced here.
			get{return _State;}
		}
		#endregion Model

	}
}
