/*
 * Plain data holder with the same profile fields and length rules as TbSchool, minus the Max...
 * counts and Category, and with Introduction left unlimited. Setters store into private fields and
 * ignore strings over their limits. JoinTime falls back to a fixed date when unset.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbSchoolDeleted:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbSchoolDeleted
	{
		public TbSchoolDeleted()
		{}
		#region Model
		/// <summary>
		/// As in TbSchool, AccountID is the only identifying number and there is no separate ID
		/// field.
		/// </summary>
		private int _AccountID;
		private string _SchoolName;
		private string _SchoolLogo;
		private string _ContactPerson;
		private string _Province;
		private string _City;
		private string _Address;
		private string _WebsiteAddress;
		private string _ZipCode;
		private DateTime _JoinTime;
		private string _IsShowOnFirstPage;
		private string _Introduction;
		private string _UniqueCode;
		/// <summary>
		/// 账户编号
		/// </summary>
		public int AccountID
		{
			set{ _AccountID=value;}
			get{return _AccountID;}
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
		/// Logo (图片)
		/// </summary>
		public string SchoolLogo
		{
			// SchoolLogo holds null or up to 100 characters; a longer value is ignored and the
			// earlier one stays.
			set{ if(value==null || value.Length<=100){  _SchoolLogo=value;} }
			get{return _SchoolLogo;}
		}
		/// <summary>
		/// 联系人
		/// </summary>
		public string ContactPerson
		{
			set{ if(value==null || value.Length<=50){  _ContactPerson=value;} }
			get{return _ContactPerson;}
		}
		/// <summary>
		/// 省
		/// </summary>
		public string Province
		{
			set{ if(value==null || value.Length<=20){  _Province=value;} }
			get{return _Province;}
		}
		/// <summary>
		/// 城市
		/// </summary>
		public string City
		{
			set{ if(value==null || value.Length<=100){  _City=value;} }
			get{return _City;}
		}
		/// <summary>
		/// 地址
		/// </summary>
		public string Address
		{
			set{ if(value==null || value.Length<=100){  _Address=value;} }
			get{return _Address;}
		}
		/// <summary>
		/// 网站
		/// </summary>
		public string WebsiteAddress
		{
			set{ if(value==null || value.Length<=100){  _WebsiteAddress=value;} }
			get{return _WebsiteAddress;}
		}
		/// <summary>
		/// 邮政编码
		/// </summary>
		public string ZipCode
		{
			set{ if(value==null || value.Length<=10){  _ZipCode=value;} }
			get{return _ZipCode;}
		}
		/// <summary>
		/// 加盟时间
		/// </summary>
		public DateTime JoinTime
		{
			set{ _JoinTime=value;}
			// JoinTime reads as 1990-01-01 00:00:00 while it holds DateTime.MinValue.
			get{return (_JoinTime ==DateTime.MinValue)?Convert.ToDateTime("1990-01-01 00:00:00"):_JoinTime;}
		}
		/// <summary>
		/// 在前台展示
		/// </summary>
		public string IsShowOnFirstPage
		{
			// Only null or one character is stored; "" is rejected.
			set{ if(value==null || value.Length==1){  _IsShowOnFirstPage=value;} }
			get{return _IsShowOnFirstPage;}
		}
		/// <summary>
		/// 简介
		/// </summary>
		public string Introduction
		{
			// There is no length check here, so a TbSchool Introduction of up to 4000 characters
			// always fits, as does anything longer.
			set{ _Introduction=value;}
			get{return _Introduction;}
		}
		/// <summary>
		/// 手机短信中用于识别机构的4位编码
		/// </summary>
		public string UniqueCode
		{
			// Only exactly four characters or null is stored; "ABC" or "ABCDE" is dropped
			// silently.
			set{ if(value==null || value.Length==4){  _UniqueCode=value;} }
			get{return _UniqueCode;}
		}
		#endregion Model

	}
}
