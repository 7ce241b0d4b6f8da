/*
 * Serializable notice with a title, content of any length, a one-char show flag, a sort key and a
 * submit time.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbNotice:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TbNotice
	{
		public TbNotice()
		{}
		#region Model
		private int _ID;
		private string _Title;
		private string _Content;
		private string _IsShow;
		private int _SortedID;
		private DateTime _SubmitTime;
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		public string Title
		{
			set{ if(value==null || value.Length<=50){_Title=value;}}
			get{return _Title;}
		}
		public string Content
		{
			set{ _Content=value;}
			get{return _Content;}
		}
		public string IsShow
		{
			// Accepts null, an empty string or one char, while two or more chars are ignored. Any
			// single char passes, not only a yes/no code.
			set{ if(value==null || value.Length<=1){_IsShow=value;}}
			get{return _IsShow;}
		}
		public int SortedID
		{
			// The sort key is a plain int, and ties are not resolved here.
			set{ _SortedID=value;}
			get{return _SortedID;}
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
		#endregion Model

	}
}
