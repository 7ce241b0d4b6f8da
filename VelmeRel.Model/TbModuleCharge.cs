/*
 * Serializable price row for a module: charge amount, number of months and a note, keyed by a
 * string module id.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbModuleCharge:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TbModuleCharge
	{
		public TbModuleCharge()
		{}
		#region Model
		private string _ModuleID;
		private string _ModuleName;
		private decimal _ChargeCount;
		private decimal _ChrageMonth;
		private string _Note;
		/// <summary>
		/// 候鸟模块的 01ZB
		/// </summary>
		public string ModuleID
		{
			// Null and ids over 50 chars are refused, so the id stays null until a valid one is
			// set.
			set{ if(value!=null && value.Length<=50){_ModuleID=value;}}
			get{return _ModuleID;}
		}
		public string ModuleName
		{
			// The name follows the same rule: null and anything over 50 chars are refused.
			set{ if(value!=null && value.Length<=50){_ModuleName=value;}}
			get{return _ModuleName;}
		}
		/// <summary>
		/// 收费金额
		/// </summary>
		public decimal ChargeCount
		{
			// The amount is kept as a decimal so money values stay exact.
			set{ _ChargeCount=value;}
			get{return _ChargeCount;}
		}
		/// <summary>
		/// 收费的月份数量
		/// </summary>
		public decimal ChrageMonth
		{
			// Being a decimal, a fractional month count can be stored; no range check is made.
			set{ _ChrageMonth=value;}
			get{return _ChrageMonth;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Note
		{
			set{ if(value==null || value.Length<=200){_Note=value;}}
			get{return _Note;}
		}
		#endregion Model

	}
}
