/*
 * Plain data holder whose setters store straight into private fields; only SubmitTime alters what
 * is read back.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbPracticeReply:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbPracticeReply
	{
		public TbPracticeReply()
		{}
		#region Model
		private int _ID;
		private int _VideoID;
		private int _AccountID;
		private string _Content;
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
		/// 视频编号
		/// </summary>
		public int VideoID
		{
			set{ _VideoID=value;}
			get{return _VideoID;}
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
		/// 内容
		/// </summary>
		public string Content
		{
			// Content has no length limit here, unlike most string properties in these classes, so
			// any string including null is stored.
			set{ _Content=value;}
			get{return _Content;}
		}
		/// <summary>
		/// 记录时间
		/// </summary>
		public DateTime SubmitTime
		{
			set{ _SubmitTime=value;}
			// An unset SubmitTime (DateTime.MinValue) reads back as 1990-01-01 00:00:00.
			get{return (_SubmitTime ==DateTime.MinValue)?Convert.ToDateTime("1990-01-01 00:00:00"):_SubmitTime;}
		}
		#endregion Model

	}
}
