/*
 * Holds one learning record as a plain bag of properties. Each setter writes a private field, the
 * three string setters drop values over a length limit, and the SubmitTime getter swaps an unset
 * date for a fixed fallback.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbOnlineLearningRecord:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbOnlineLearningRecord
	{
		public TbOnlineLearningRecord()
		{}
		#region Model
		private int _ID;
		private int _AccountID;
		private int _PPTID;
		private string _ModuleName;
		private string _Title;
		private DateTime _SubmitTime;
		private string _Url;
		/// <summary>
		/// ID
		/// </summary>
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		/// <summary>
		/// 账户编号
		/// </summary>
		public int AccountID
		{
			set{ _AccountID=value;}
			get{return _AccountID;}
		}
		/// <summary>
		/// PPTID
		/// </summary>
		public int PPTID
		{
			set{ _PPTID=value;}
			get{return _PPTID;}
		}
		/// <summary>
		/// 模块名称
		/// </summary>
		public string ModuleName
		{
			// A string longer than 10 characters is ignored without an error, so the field keeps
			// its earlier value (null on a new object); null itself is accepted.
			set{ if(value==null || value.Length<=10){  _ModuleName=value;} }
			get{return _ModuleName;}
		}
		/// <summary>
		/// 标题
		/// </summary>
		public string Title
		{
			set{ if(value==null || value.Length<=50){  _Title=value;} }
			get{return _Title;}
		}
		/// <summary>
		/// 提交时间
		/// </summary>
		public DateTime SubmitTime
		{
			set{ _SubmitTime=value;}
			// An unset field holds DateTime.MinValue, which reads back as 1990-01-01 00:00:00
			// parsed by Convert.ToDateTime; assigning DateTime.MinValue therefore also reads back
			// as that date.
			get{return (_SubmitTime ==DateTime.MinValue)?Convert.ToDateTime("1990-01-01 00:00:00"):_SubmitTime;}
		}
		/// <summary>
		/// 网址
		/// </summary>
		public string Url
		{
			set{ if(value==null || value.Length<=100){  _Url=value;} }
			get{return _Url;}
		}
		#endregion Model

	}
}
