/*
 * Serializable record of one intervention a teacher makes for a student: the student's answers,
 * recommended resources, evaluations, advice, submit time and confirmation state. It only stores
 * values, and its string setters drop input that exceeds their limits without raising an error.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// 情绪干预记录表
	/// </summary>
	[Serializable]
	public class TbEmotionInterventionRecord
	{
		public TbEmotionInterventionRecord()
		{}
		#region Model
		private int _ID;
		private int _TeacherAccountID;
		private int _StudentAccountID;
		private string _StudentName;
		private string _AnswerList;
		private string _PushResourceList;
		private int _PositiveEvaluation;
		private string _Advice;
		private int _NegtiveEvaluation;
		private DateTime _SubmitTime;
		private int _State;
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		/// <summary>
		/// 老师ID
		/// </summary>
		public int TeacherAccountID
		{
			set{ _TeacherAccountID=value;}
			get{return _TeacherAccountID;}
		}
		/// <summary>
		/// 学生ID
		/// </summary>
		public int StudentAccountID
		{
			set{ _StudentAccountID=value;}
			get{return _StudentAccountID;}
		}
		/// <summary>
		/// 学生姓名
		/// </summary>
		public string StudentName
		{
			// The name takes up to 20 chars; null is allowed and longer names are ignored.
			set{ if(value==null || value.Length<=20){_StudentName=value;}}
			get{return _StudentName;}
		}
		/// <summary>
		/// 问题对应的否定情绪及严重程度：1|000|1|010|2|001|0|
		/// </summary>
		public string AnswerList
		{
			// The 200-char limit applies to the whole encoded string; its format is neither parsed
			// nor checked here.
			set{ if(value==null || value.Length<=200){_AnswerList=value;}}
			get{return _AnswerList;}
		}
		/// <summary>
		/// 情绪干预相关的推荐资源
		/// </summary>
		public string PushResourceList
		{
			// Up to 1024 chars; a longer list is rejected whole, keeping the previous list.
			set{ if(value==null || value.Length<=1024){_PushResourceList=value;}}
			get{return _PushResourceList;}
		}
		/// <summary>
		/// 给个正面评价，如看到你忙于学习很开心，继续去为梦想奋斗吧。
		/// </summary>
		public int PositiveEvaluation
		{
			// Any int is stored without a range check.
			set{ _PositiveEvaluation=value;}
			get{return _PositiveEvaluation;}
		}
		/// <summary>
		/// 替学生提出建议，请学生多参加游戏类、发泄类、社交类活动。
		/// </summary>
		public string Advice
		{
			set{ if(value==null || value.Length<=200){_Advice=value;}}
			get{return _Advice;}
		}
		/// <summary>
		/// 劝慰式安抚对方，劝慰学生的情绪问题就要与学生的表现联系起来，分析其引起负面情绪的原因。
		/// </summary>
		public int NegtiveEvaluation
		{
			// Any int is stored without a range check, the same as PositiveEvaluation.
			set{ _NegtiveEvaluation=value;}
			get{return _NegtiveEvaluation;}
		}
		/// <summary>
		/// 提交时间
		/// </summary>
		public DateTime SubmitTime
		{
			set{ _SubmitTime=value;}
			// An unset submit time reads as a fixed fallback date.
			get{if (_SubmitTime==DateTime.MinValue) return Convert.ToDateTime("1990-01-01 00:00:00"); else return _SubmitTime;}
		}
		/// <summary>
		/// 是否确认 0 学生未确认 1 学生已确认
		/// </summary>
		public int State
		{
			// Any int is accepted; values other than 0 and 1 are not rejected here.
			set{ _State=value;}
			get{return _State;}
		}
		#endregion Model

	}
}
