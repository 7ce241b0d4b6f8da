/*
 * Plain data holder for a card with number, password, value and usage flag; setters filter some
 * strings and the two date getters substitute a fallback for an unset date.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbRechargeCard:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbRechargeCard
	{
		public TbRechargeCard()
		{}
		#region Model
		private int _ID;
		private string _CardNumber;
		private string _CardPassword;
		private int _CardMeoey;
		private string _IsUsed;
		private DateTime _CreateTime;
		private DateTime _DeadLine;
		/// <summary>
		/// 编号
		/// </summary>
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		/// <summary>
		/// 卡号
		/// </summary>
		public string CardNumber
		{
			// CardNumber and CardPassword both reject null and strings over 50 characters; a
			// rejected assignment keeps the old value, so a new object starts at null and may stay
			// there.
			set{ if(value!=null && value.Length<=50){  _CardNumber=value;} }
			get{return _CardNumber;}
		}
		/// <summary>
		/// 密码
		/// </summary>
		public string CardPassword
		{
			set{ if(value!=null && value.Length<=50){  _CardPassword=value;} }
			get{return _CardPassword;}
		}
		/// <summary>
		/// 面值（虚拟币)
		/// </summary>
		public int CardMeoey
		{
			set{ _CardMeoey=value;}
			get{return _CardMeoey;}
		}
		/// <summary>
		/// 是否使用
		/// </summary>
		public string IsUsed
		{
			// Only a string of exactly one character is stored; null, "" and longer strings such
			// as "No" leave the field unchanged.
			set{ if(value!=null && value.Length==1){  _IsUsed=value;} }
			get{return _IsUsed;}
		}
		/// <summary>
		/// 生成时间
		/// </summary>
		public DateTime CreateTime
		{
			set{ _CreateTime=value;}
			// CreateTime and DeadLine each read as 1990-01-01 00:00:00 while they hold
			// DateTime.MinValue.
			get{return (_CreateTime ==DateTime.MinValue)?Convert.ToDateTime("1990-01-01 00:00:00"):_CreateTime;}
		}
		/// <summary>
		/// 截止时间
		/// </summary>
		public DateTime DeadLine
		{
			set{ _DeadLine=value;}
			get{return (_DeadLine ==DateTime.MinValue)?Convert.ToDateTime("1990-01-01 00:00:00"):_DeadLine;}
		}
		#endregion Model

	}
}
