/*
 * Serializable data object for a program offer: name, price, duration and download count, plus the
 * program and class it refers to.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbCourseClient:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TbCourseClient
	{
		public TbCourseClient()
		{}
		#region Model
		private int _ID;
		private string _ProgramName;
		private decimal _ProgramMoney;
		private int _ProgramLongTime;
		private int _ProgramDownTimes;
		private int _ProgramID;
		private int _ProgramClassID;
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		public string ProgramName
		{
			// Null is accepted; a name over 200 chars is dropped without error and the old name
			// stays.
			set{ if(value==null || value.Length<=200){_ProgramName=value;}}
			get{return _ProgramName;}
		}
		public decimal ProgramMoney
		{
			// Decimal keeps money amounts exact; no sign or scale check is made.
			set{ _ProgramMoney=value;}
			get{return _ProgramMoney;}
		}
		/// <summary>
		/// 单位是小时，若为0则为不限
		/// </summary>
		public int ProgramLongTime
		{
			// There is no range check, so negative values are stored as given.
			set{ _ProgramLongTime=value;}
			get{return _ProgramLongTime;}
		}
		public int ProgramDownTimes
		{
			set{ _ProgramDownTimes=value;}
			get{return _ProgramDownTimes;}
		}
		public int ProgramID
		{
			set{ _ProgramID=value;}
			get{return _ProgramID;}
		}
		public int ProgramClassID
		{
			set{ _ProgramClassID=value;}
			get{return _ProgramClassID;}
		}
		#endregion Model

	}
}
