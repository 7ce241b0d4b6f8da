/*
 * Stores one logged action for an account, with its integer type, description text, address
 * string, city and time; every string setter drops over-length input silently.
 */
using System;

namespace VelmeRel.Model
{
	/// <summary>
	/// TbActionLog:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbActionLog
	{
		public TbActionLog()
		{}
		#region Model
		private int _ID;
		private int _ActionType;
		private string _Description;
		private int _AccountID;
		private string _IPAdress;
		private string _City;
		private DateTime _LogTime;
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		/// <summary>
		/// 1：登录操作
		/// </summary>
		public int ActionType
		{
			set{ _ActionType=value;}
			get{return _ActionType;}
		}
		public string Description
		{
			set{ if (value == null || value.Length <= 500) _Description=value;}
			get{return _Description;}
		}
		public int AccountID
		{
			set{ _AccountID=value;}
			get{return _AccountID;}
		}
		public string IPAdress
		{
			// IPAdress accepts at most 20 characters; a longer string is ignored and the previous
			// value stays.
			set{ if (value == null || value.Length <= 20) _IPAdress=value;}
			get{return _IPAdress;}
		}
		public string City
		{
			set{ if (value == null || value.Length <= 50) _City=value;}
			get{return _City;}
		}
		public DateTime LogTime
		{
			set{ _LogTime=value;}
			// An unset LogTime reads as 1990-01-01 00:00:00.
			get{return _LogTime == DateTime.MinValue ? Convert.ToDateTime("1990-01-01 00:00:00") : _LogTime;}
		}
		#endregion Model

	}
}
