/*
 * Plain data holder for a submitted application: contact details, organisation name, position,
 * website, intention text and submit time. String setters accept null and ignore values over their
 * limits.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbSchoolApply:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbSchoolApply
	{
		public TbSchoolApply()
		{}
		#region Model
		private int _ID;
		private string _Name;
		private string _Moblie;
		private string _Email;
		private string _SchoolName;
		private string _Position;
		private string _Website;
		private string _Intention;
		private string _Details;
		private DateTime _SubmitTime;
		/// <summary>
		/// 编号
		/// </summary>
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		/// <summary>
		/// 姓名
		/// </summary>
		public string Name
		{
			set{ if(value==null || value.Length<=50){  _Name=value;} }
			get{return _Name;}
		}
		/// <summary>
		/// 联系电话
		/// </summary>
		public string Moblie
		{
			// Moblie is text with a 20-character limit; no digit format is checked.
			set{ if(value==null || value.Length<=20){  _Moblie=value;} }
			get{return _Moblie;}
		}
		/// <summary>
		/// 电子邮箱
		/// </summary>
		public string Email
		{
			set{ if(value==null || value.Length<=50){  _Email=value;} }
			get{return _Email;}
		}
		/// <summary>
		/// 机构名称
		/// </summary>
		public string SchoolName
		{
			set{ if(value==null || value.Length<=50){  _SchoolName=value;} }
			get{return _SchoolName;}
		}
		/// <summary>
		/// 职位
		/// </summary>
		public string Position
		{
			set{ if(value==null || value.Length<=50){  _Position=value;} }
			get{return _Position;}
		}
		/// <summary>
		/// 网站
		/// </summary>
		public string Website
		{
			// Website is capped at 50 characters here, half the 100 allowed by
			// TbSchool.WebsiteAddress, so a value valid there can be dropped here.
			set{ if(value==null || value.Length<=50){  _Website=value;} }
			get{return _Website;}
		}
		/// <summary>
		/// 合作意向
		/// </summary>
		public string Intention
		{
			// Intention allows 1100 characters and Details 1000; a value past either limit is
			// ignored, not cut short.
			set{ if(value==null || value.Length<=1100){  _Intention=value;} }
			get{return _Intention;}
		}
		/// <summary>
		/// 机构简介
		/// </summary>
		public string Details
		{
			set{ if(value==null || value.Length<=1000){  _Details=value;} }
			get{return _Details;}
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
		#endregion Model

	}
}
