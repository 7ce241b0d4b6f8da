/*
 * Serializable guide record for an account: a date, a separate time text, a note, a submit time
 * and a one-char confirmation flag.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// 指南课程记录表
	/// </summary>
	[Serializable]
	public class TbGuideRecord
	{
		public TbGuideRecord()
		{}
		#region Model
		private int _ID;
		private int _AccountID;
		private DateTime _Date;
		private string _Time;
		private string _Note;
		private DateTime _SubmitTime;
		private string _IsChecked;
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
		/// <summary>
		/// 日期
		/// </summary>
		public DateTime Date
		{
			set{ _Date=value;}
			// Date and SubmitTime both fall back to a fixed date when unset; the time of day is
			// held apart in Time.
			get{if (_Date==DateTime.MinValue) return Convert.ToDateTime("1990-01-01 00:00:00"); else return _Date;}
		}
		/// <summary>
		/// 时间
		/// </summary>
		public string Time
		{
			// Time is free text of up to 20 chars and is not combined with Date here.
			set{ if(value==null || value.Length<=20){_Time=value;}}
			get{return _Time;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Note
		{
			set{ if(value==null || value.Length<=1000){_Note=value;}}
			get{return _Note;}
		}
		/// <summary>
		/// 提交时间
		/// </summary>
		public DateTime SubmitTime
		{
			set{ _SubmitTime=value;}
			get{if (_SubmitTime==DateTime.MinValue) return Convert.ToDateTime("1990-01-01 00:00:00"); else return _SubmitTime;}
		}
		/// <summary>
		/// 是否确认（1:已确认，0:未确认）
		/// </summary>
		public string IsChecked
		{
			// Only null or exactly one char is stored: 1 or 0 pass, while an empty string or 10 is
			// ignored. Any single char passes, not just 0 or 1.
			set{ if(value==null || value.Length==1){_IsChecked=value;}}
			get{return _IsChecked;}
		}
		#endregion Model

	}
}
