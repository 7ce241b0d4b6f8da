/*
 * Plain data holder for an organisation's profile and limits, keyed by its account number rather
 * than a separate ID. Most string setters accept null and drop values over a length limit, while
 * two of them require an exact length. JoinTime substitutes a fallback date when unset. The count
 * limits are plain ints with no checks between them.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbSchool:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbSchool
	{
		public TbSchool()
		{}
		#region Model
		/// <summary>
		/// AccountID is the only identifying number here; unlike most of these classes there is no
		/// separate ID field.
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
		private int _MaxTeacherNum;
		private int _MaxVIPTeacherNum;
		private int _MaxStudentNum;
		private int _Category;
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
			// SchoolName and ContactPerson take null or at most 50 characters; longer values leave
			// the old value untouched.
			set{ if(value==null || value.Length<=50){  _SchoolName=value;} }
			get{return _SchoolName;}
		}
		/// <summary>
		/// Logo (图片)
		/// </summary>
		public string SchoolLogo
		{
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
			// Province allows only 20 characters, while City, Address and WebsiteAddress allow
			// 100.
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
			// Only null or a single character is stored; "" or a two-character value like "No" is
			// ignored.
			set{ if(value==null || value.Length==1){  _IsShowOnFirstPage=value;} }
			get{return _IsShowOnFirstPage;}
		}
		/// <summary>
		/// 简介
		/// </summary>
		public string Introduction
		{
			// Introduction may be up to 4000 characters; TbSchoolDeleted keeps the same field with
			// no limit.
			set{ if(value==null || value.Length<=4000){  _Introduction=value;} }
			get{return _Introduction;}
		}
		/// <summary>
		/// 手机短信中用于识别机构的4位编码
		/// </summary>
		public string UniqueCode
		{
			// Only null or exactly four characters are kept: "12345" and "123" are both dropped
			// silently, so a caller can only tell the assignment failed by reading the value back.
			set{ if(value==null || value.Length==4){  _UniqueCode=value;} }
			get{return _UniqueCode;}
		}
		/// <summary>
		/// 最大老师数量
		/// </summary>
		public int MaxTeacherNum
		{
			// The three Max... counts are stored as given; nothing here checks them against each
			// other or against zero.
			set{ _MaxTeacherNum=value;}
			get{return _MaxTeacherNum;}
		}
		/// <summary>
		/// 最大VIP教师数量
		/// </summary>
		public int MaxVIPTeacherNum
		{
			set{ _MaxVIPTeacherNum=value;}
			get{return _MaxVIPTeacherNum;}
		}
		/// <summary>
		/// 最大学生数量
		/// </summary>
		public int MaxStudentNum
		{
			set{ _MaxStudentNum=value;}
			get{return _MaxStudentNum;}
		}
		/// <summary>
		/// 组织机构分类
		/// </summary>
		public int Category
		{
			set{ _Category=value;}
			get{return _Category;}
		}
		#endregion Model

	}
}
