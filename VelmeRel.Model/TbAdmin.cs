/*
 * Holds one admin login record. Unlike TbAccount, LoginName and Password reject null as well as
 * over-length values, so assigning null leaves the old value in place.
 */
using System;

namespace VelmeRel.Model
{
	/// <summary>
	/// TbAdmin:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbAdmin
	{
		public TbAdmin()
		{}
		#region Model
		private int _ID;
		private string _LoginName;
		private string _Password;
		private string _RealName;
		private DateTime _CreateTime;
		private int _AdminType;
		private string _ReMark;
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		public string LoginName
		{
			// Setting null or a name of 21 or more characters is ignored without error.
			set{ if (value != null && value.Length <= 20) _LoginName=value;}
			get{return _LoginName;}
		}
		public string Password
		{
			set{ if (value != null && value.Length <= 32) _Password=value;}
			get{return _Password;}
		}
		public string RealName
		{
			set{ if (value == null || value.Length <= 20) _RealName=value;}
			get{return _RealName;}
		}
		public DateTime CreateTime
		{
			set{ _CreateTime=value;}
			// An unset CreateTime reads as 1990-01-01 00:00:00.
			get{return _CreateTime == DateTime.MinValue ? Convert.ToDateTime("1990-01-01 00:00:00") : _CreateTime;}
		}
		public int AdminType
		{
			set{ _AdminType=value;}
			get{return _AdminType;}
		}
		public string ReMark
		{
			// ReMark has no length check and accepts any string or null.
			set{ _ReMark=value;}
			get{return _ReMark;}
		}
		#endregion Model

	}
}
