/*
 * Records one charge against an account together with the balance left afterwards, as a plain data
 * holder with no arithmetic of its own. Charge and YunCardRemianingPoints are stored exactly as
 * given, so keeping them consistent with each other is up to the caller.
 */
using System;

namespace VelmeRel.Model
{
	/// <summary>
	/// TbAccountConsumptionRecord:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbAccountConsumptionRecord
	{
		public TbAccountConsumptionRecord()
		{}
		#region Model
		private int _ID;
		private int _AccountID;
		private string _ModuleID;
		private decimal _Charge;
		private decimal _YunCardRemianingPoints;
		private string _ActionDescription;
		private DateTime _SubmitTime;
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		public int AccountID
		{
			set{ _AccountID=value;}
			get{return _AccountID;}
		}
		/// <summary>
		/// 0，云卡永久纯次数服务 1,	语训资料包（15个月） 2,	酷读识字 3,	虎克识字卡 4,	标贝语音库（3个月） 5,手机app客户端（1年） 
		/// </summary>
		public string ModuleID
		{
			// ModuleID is text, not a number, and anything longer than 10 characters is dropped
			// silently.
			set{ if (value == null || value.Length <= 10) _ModuleID=value;}
			get{return _ModuleID;}
		}
		public decimal Charge
		{
			set{ _Charge=value;}
			get{return _Charge;}
		}
		/// <summary>
		/// 云卡余额
		/// </summary>
		public decimal YunCardRemianingPoints
		{
			set{ _YunCardRemianingPoints=value;}
			get{return _YunCardRemianingPoints;}
		}
		public string ActionDescription
		{
			set{ if (value == null || value.Length <= 500) _ActionDescription=value;}
			get{return _ActionDescription;}
		}
		public DateTime SubmitTime
		{
			set{ _SubmitTime=value;}
			// An unset SubmitTime reads as 1990-01-01 00:00:00 rather than DateTime.MinValue.
			get{return _SubmitTime == DateTime.MinValue ? Convert.ToDateTime("1990-01-01 00:00:00") : _SubmitTime;}
		}
		#endregion Model

	}
}
