/*
 * Plain data holder for one recharge entry: an account, trade number, card number, amount, a
 * decimal value and a submit time. Setters store into fields, with a few length checks.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbRechargeRecord:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbRechargeRecord
	{
		public TbRechargeRecord()
		{}
		#region Model
		private int _ID;
		private int _AccountID;
		private string _TradeNo;
		private string _CardNumber;
		private int _CardMeoey;
		private decimal _YunCardRemianingPoints;
		private DateTime _SubmitTime;
		private string _ReMark;
		/// <summary>
		/// 编号
		/// </summary>
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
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
		/// 交易号
		/// </summary>
		public string TradeNo
		{
			// TradeNo rejects null and anything over 20 characters, so a 21-character number is
			// dropped silently and the previous value stays.
			set{ if(value!=null && value.Length<=20){  _TradeNo=value;} }
			get{return _TradeNo;}
		}
		/// <summary>
		/// 卡号
		/// </summary>
		public string CardNumber
		{
			// CardNumber has the same 50-character, non-null rule as TbRechargeCard.CardNumber.
			set{ if(value!=null && value.Length<=50){  _CardNumber=value;} }
			get{return _CardNumber;}
		}
		/// <summary>
		/// 充值面值(虚拟币)
		/// </summary>
		public int CardMeoey
		{
			set{ _CardMeoey=value;}
			get{return _CardMeoey;}
		}
		/// <summary>
		/// 云卡余额
		/// </summary>
		public decimal YunCardRemianingPoints
		{
			// Kept as decimal while CardMeoey is an int, so this value can hold fractional
			// amounts.
			set{ _YunCardRemianingPoints=value;}
			get{return _YunCardRemianingPoints;}
		}
		/// <summary>
		/// 充值时间
		/// </summary>
		public DateTime SubmitTime
		{
			set{ _SubmitTime=value;}
			// SubmitTime reads back as 1990-01-01 00:00:00 while unset.
			get{return (_SubmitTime ==DateTime.MinValue)?Convert.ToDateTime("1990-01-01 00:00:00"):_SubmitTime;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string ReMark
		{
			// ReMark accepts null but drops strings longer than 50 characters.
			set{ if(value==null || value.Length<=50){  _ReMark=value;} }
			get{return _ReMark;}
		}
		#endregion Model

	}
}
