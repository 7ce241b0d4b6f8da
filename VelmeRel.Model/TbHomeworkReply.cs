/*
 * Serializable reply to a homework record from a replier account, with a replier type code,
 * content and submit time.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbHomeworkReply:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TbHomeworkReply
	{
		public TbHomeworkReply()
		{}
		#region Model
		private int _ID;
		private int _HomeworkRecordID;
		private int _ReplierAccountID;
		private int _ReplierType;
		private string _Content;
		private DateTime _SubmitTime;
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		public int HomeworkRecordID
		{
			set{ _HomeworkRecordID=value;}
			get{return _HomeworkRecordID;}
		}
		public int ReplierAccountID
		{
			set{ _ReplierAccountID=value;}
			get{return _ReplierAccountID;}
		}
		public int ReplierType
		{
			// Any int is stored; the meaning of each code is not defined here.
			set{ _ReplierType=value;}
			get{return _ReplierType;}
		}
		public string Content
		{
			// Content takes up to 1000 chars; longer text leaves the previous content.
			set{ if(value==null || value.Length<=1000){_Content=value;}}
			get{return _Content;}
		}
		public DateTime SubmitTime
		{
			set{ _SubmitTime=value;}
			// An unset submit time reads as a fixed fallback date.
			get{if (_SubmitTime==DateTime.MinValue) return Convert.ToDateTime("1990-01-01 00:00:00"); else return _SubmitTime;}
		}
		#endregion Model

	}
}
