/*
 * Serializable homework row from an account: therapy type and form labels, content text and submit
 * time.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbHomework:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TbHomework
	{
		public TbHomework()
		{}
		#region Model
		private int _ID;
		private int _AccountID;
		private string _TherapyType;
		private string _TherapyOperationForm;
		private string _Content;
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
		public string TherapyType
		{
			// Both label setters cap at 20 chars and ignore longer input, keeping the previous
			// label.
			set{ if(value==null || value.Length<=20){_TherapyType=value;}}
			get{return _TherapyType;}
		}
		public string TherapyOperationForm
		{
			set{ if(value==null || value.Length<=20){_TherapyOperationForm=value;}}
			get{return _TherapyOperationForm;}
		}
		public string Content
		{
			// Content takes up to 1000 chars; longer text is rejected whole rather than cut.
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
