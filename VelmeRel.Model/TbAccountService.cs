/*
 * Describes one module an account may use, with two independent limits: a date flag paired with
 * Deadline and a count flag paired with RemainingCounts. The class only stores these values; it
 * neither compares Deadline to the current time nor decrements RemainingCounts.
 */
using System;

namespace VelmeRel.Model
{
	/// <summary>
	/// TbAccountService:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbAccountService
	{
		public TbAccountService()
		{}
		#region Model
		private int _ID;
		private int _AccountID;
		private string _ModuleID;
		private string _HasDateLimited;
		private DateTime _Deadline;
		private string _HasCountLimited;
		private int _RemainingCounts;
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
		/// 1，语音评测，2，句子识字卡，3，朗读一本通,4，语训资料包 
		/// </summary>
		public string ModuleID
		{
			set{ if (value == null || value.Length <= 50) _ModuleID=value;}
			get{return _ModuleID;}
		}
		/// <summary>
		/// 0无限制，1限期使用
		/// </summary>
		public string HasDateLimited
		{
			// The flag must be null or exactly one character; "" or "10" is ignored.
			set{ if (value == null || value.Length == 1) _HasDateLimited=value;}
			get{return _HasDateLimited;}
		}
		public DateTime Deadline
		{
			set{ _Deadline=value;}
			// A Deadline never set reads as 1990-01-01, a date already past, so any later
			// comparison against the current time treats it as expired.
			get{return _Deadline == DateTime.MinValue ? Convert.ToDateTime("1990-01-01 00:00:00") : _Deadline;}
		}
		/// <summary>
		/// 0无限制，1限次使用
		/// </summary>
		public string HasCountLimited
		{
			set{ if (value == null || value.Length == 1) _HasCountLimited=value;}
			get{return _HasCountLimited;}
		}
		public int RemainingCounts
		{
			set{ _RemainingCounts=value;}
			get{return _RemainingCounts;}
		}
		#endregion Model

	}
}
