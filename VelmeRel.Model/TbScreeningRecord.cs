/*
 * Plain data holder for one filled-in screening: the item, teacher and student accounts, the
 * answers as one string, a report text, a submit time and a completion flag.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbScreeningRecord:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbScreeningRecord
	{
		public TbScreeningRecord()
		{}
		#region Model
		private int _ID;
		private int _ScreeningItemID;
		private int _TeacherAccountID;
		private int _StudentAccountID;
		private string _StudentName;
		private string _AnswerList;
		private string _ReportContent;
		private DateTime _SubmitTime;
		private string _IsCompleted;
		/// <summary>
		/// 编号
		/// </summary>
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		/// <summary>
		/// 筛查编号
		/// </summary>
		public int ScreeningItemID
		{
			set{ _ScreeningItemID=value;}
			get{return _ScreeningItemID;}
		}
		/// <summary>
		/// 教师账户编号
		/// </summary>
		public int TeacherAccountID
		{
			set{ _TeacherAccountID=value;}
			get{return _TeacherAccountID;}
		}
		/// <summary>
		/// 学生账户编号
		/// </summary>
		public int StudentAccountID
		{
			set{ _StudentAccountID=value;}
			get{return _StudentAccountID;}
		}
		/// <summary>
		/// 学生名称
		/// </summary>
		public string StudentName
		{
			// StudentName rejects null as well as names over 20 characters.
			set{ if(value!=null && value.Length<=20){  _StudentName=value;} }
			get{return _StudentName;}
		}
		/// <summary>
		/// 答案列表（YON,YON,NON...问题1答案,问题2答案,问题3答案......）
		/// </summary>
		public string AnswerList
		{
			// With three-letter answers joined by commas, 512 entries take 2047 characters and
			// fit, while 513 take 2051 and the whole list is ignored, keeping the old value.
			set{ if(value==null || value.Length<=2048){  _AnswerList=value;} }
			get{return _AnswerList;}
		}
		/// <summary>
		/// 报告内容（HTML）
		/// </summary>
		public string ReportContent
		{
			// ReportContent has no length check.
			set{ _ReportContent=value;}
			get{return _ReportContent;}
		}
		/// <summary>
		/// 提交时间
		/// </summary>
		public DateTime SubmitTime
		{
			set{ _SubmitTime=value;}
			// SubmitTime reads as 1990-01-01 00:00:00 while unset.
			get{return (_SubmitTime ==DateTime.MinValue)?Convert.ToDateTime("1990-01-01 00:00:00"):_SubmitTime;}
		}
		/// <summary>
		/// 是否完成
		/// </summary>
		public string IsCompleted
		{
			// Null, "" or one character is accepted, unlike the exact-length flags elsewhere in
			// these classes.
			set{ if(value==null || value.Length<=1){  _IsCompleted=value;} }
			get{return _IsCompleted;}
		}
		#endregion Model

	}
}
