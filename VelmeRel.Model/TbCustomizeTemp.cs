/*
 * Serializable pending request row in which an account asks for an item, stamped with a submit
 * time.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// 定制产品临时表
	/// </summary>
	[Serializable]
	public class TbCustomizeTemp
	{
		public TbCustomizeTemp()
		{}
		#region Model
		private int _ID;
		private int _ItemID;
		private int _AccountID;
		private DateTime _SubmitTime;
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		/// <summary>
		/// 编码
		/// </summary>
		public int ItemID
		{
			set{ _ItemID=value;}
			get{return _ItemID;}
		}
		/// <summary>
		/// 申请者ID
		/// </summary>
		public int AccountID
		{
			set{ _AccountID=value;}
			get{return _AccountID;}
		}
		/// <summary>
		/// 提交时间
		/// </summary>
		public DateTime SubmitTime
		{
			set{ _SubmitTime=value;}
			// The getter never yields DateTime.MinValue: an unset or MinValue time comes back as a
			// fixed fallback date, so a MinValue check cannot spot a missing time.
			get{if (_SubmitTime==DateTime.MinValue) return Convert.ToDateTime("1990-01-01 00:00:00"); else return _SubmitTime;}
		}
		#endregion Model

	}
}
