/*
 * Holds one account row as a plain property bag: each length-checked string setter silently drops
 * a value that fails its check and keeps the previous one, and the DateTime getter substitutes a
 * fixed date when the field was never set. Nothing here persists or validates across fields;
 * callers fill and read the properties directly.
 */
using System;

namespace VelmeRel.Model
{
	/// <summary>
	/// TbAccount:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbAccount
	{
		/// <summary>
		/// The constructor sets nothing, so ints start at 0, strings at null and CreateTime at
		/// DateTime.MinValue until assigned.
		/// </summary>
		public TbAccount()
		{}
		#region Model
		private int _ID;
		private int _RoleType;
		private string _LoginName;
		private string _Password;
		private string _Moblie;
		private string _IsMoblieChecked;
		private string _Email;
		private string _IsEmailChecked;
		private string _RealName;
		private string _Sex;
		private string _AvatarPath;
		private string _QQ;
		private DateTime _CreateTime;
		private int _State;
		/// <summary>
		/// 账号ID
		/// </summary>
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		/// <summary>
		/// 1学校用户，2	咨询服务人员，3	家长用户
		/// </summary>
		public int RoleType
		{
			set{ _RoleType=value;}
			get{return _RoleType;}
		}
		public string LoginName
		{
			// A 21-character name is ignored without an exception and LoginName keeps its earlier
			// value; null is accepted and clears it.
			set{ if (value == null || value.Length <= 20) _LoginName=value;}
			get{return _LoginName;}
		}
		public string Password
		{
			set{ if (value == null || value.Length <= 32) _Password=value;}
			get{return _Password;}
		}
		public string Moblie
		{
			set{ if (value == null || value.Length <= 15) _Moblie=value;}
			get{return _Moblie;}
		}
		/// <summary>
		/// 1 checked，0 uncheck
		/// </summary>
		public string IsMoblieChecked
		{
			// Only null or a single-character string is stored, so "" or "10" leaves the flag
			// unchanged.
			set{ if (value == null || value.Length == 1) _IsMoblieChecked=value;}
			get{return _IsMoblieChecked;}
		}
		public string Email
		{
			set{ if (value == null || value.Length <= 50) _Email=value;}
			get{return _Email;}
		}
		/// <summary>
		/// 1 checked，0 uncheck
		/// </summary>
		public string IsEmailChecked
		{
			set{ if (value == null || value.Length == 1) _IsEmailChecked=value;}
			get{return _IsEmailChecked;}
		}
		public string RealName
		{
			set{ if (value == null || value.Length <= 20) _RealName=value;}
			get{return _RealName;}
		}
		/// <summary>
		/// 0女，1男
		/// </summary>
		public string Sex
		{
			set{ if (value == null || value.Length == 1) _Sex=value;}
			get{return _Sex;}
		}
		public string AvatarPath
		{
			set{ if (value == null || value.Length <= 128) _AvatarPath=value;}
			get{return _AvatarPath;}
		}
		public string QQ
		{
			set{ if (value == null || value.Length <= 15) _QQ=value;}
			get{return _QQ;}
		}
		public DateTime CreateTime
		{
			set{ _CreateTime=value;}
			// An unset CreateTime (DateTime.MinValue) reads back as 1990-01-01 00:00:00, parsed
			// from text with current-culture rules on every read; a value explicitly set to
			// MinValue also reads as that date.
			get{return _CreateTime == DateTime.MinValue ? Convert.ToDateTime("1990-01-01 00:00:00") : _CreateTime;}
		}
		/// <summary>
		/// 0删除状态，1正常状态
		/// </summary>
		public int State
		{
			set{ _State=value;}
			get{return _State;}
		}
		#endregion Model

	}
}
