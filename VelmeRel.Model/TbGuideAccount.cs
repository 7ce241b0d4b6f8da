/*
 * Serializable login row for a guide parent created by a school account; it holds the login name
 * and password strings as given.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbGuideAccount:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TbGuideAccount
	{
		public TbGuideAccount()
		{}
		#region Model
		private int _ID;
		private int _SchoolAccountID;
		private string _GuideLoginName;
		private string _GuidePassword;
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		/// <summary>
		/// 创建本指南家长的学校（或机构）账号ID
		/// </summary>
		public int SchoolAccountID
		{
			set{ _SchoolAccountID=value;}
			get{return _SchoolAccountID;}
		}
		/// <summary>
		/// 本指南家长的登录名
		/// </summary>
		public string GuideLoginName
		{
			// Null is accepted; a name over 50 chars leaves the old value.
			set{ if(value==null || value.Length<=50){_GuideLoginName=value;}}
			get{return _GuideLoginName;}
		}
		/// <summary>
		/// 本指南家长的登录密码
		/// </summary>
		public string GuidePassword
		{
			// Same rule as the login name: null is allowed and anything over 50 chars is ignored.
			set{ if(value==null || value.Length<=50){_GuidePassword=value;}}
			get{return _GuidePassword;}
		}
		#endregion Model

	}
}
