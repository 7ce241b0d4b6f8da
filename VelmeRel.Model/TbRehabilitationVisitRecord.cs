/*
 * Plain data holder tying an account to an item number, with a time, free-text details and a
 * further number PID.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbRehabilitationVisitRecord:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbRehabilitationVisitRecord
	{
		public TbRehabilitationVisitRecord()
		{}
		#region Model
		private int _ID;
		private int _ItemID;
		private int _AccountID;
		private DateTime _RecordTime;
		private string _Details;
		private int _PID;
		/// <summary>
		/// 编号
		/// </summary>
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		/// <summary>
		/// 互动训练编号
		/// </summary>
		public int ItemID
		{
			set{ _ItemID=value;}
			get{return _ItemID;}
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
		/// 记录时间
		/// </summary>
		public DateTime RecordTime
		{
			set{ _RecordTime=value;}
			// RecordTime reads back as 1990-01-01 00:00:00 when it holds DateTime.MinValue, as it
			// does on a new object.
			get{return (_RecordTime ==DateTime.MinValue)?Convert.ToDateTime("1990-01-01 00:00:00"):_RecordTime;}
		}
		/// <summary>
		/// 详细
		/// </summary>
		public string Details
		{
			// Details accepts null or up to 1000 characters; a 1001-character string is ignored
			// and the previous value kept.
			set{ if(value==null || value.Length<=1000){  _Details=value;} }
			get{return _Details;}
		}
		/// <summary>
		/// PID
		/// </summary>
		public int PID
		{
			set{ _PID=value;}
			get{return _PID;}
		}
		#endregion Model

	}
}
