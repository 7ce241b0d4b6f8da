/*
 * Serializable class row owned by a school account, with a name and a creation time.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// 班级表，老师监控的学生
	/// </summary>
	[Serializable]
	public class TbGroupClass
	{
		public TbGroupClass()
		{}
		#region Model
		private int _ID;
		private string _GroupName;
		private int _SchoolAccountID;
		private DateTime _CreateTime;
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		public string GroupName
		{
			// Null and names over 50 chars are both refused, so the name stays null until a valid
			// one is set.
			set{ if(value!=null && value.Length<=50){_GroupName=value;}}
			get{return _GroupName;}
		}
		/// <summary>
		/// 学校ID，关联TbAccount的ID
		/// </summary>
		public int SchoolAccountID
		{
			set{ _SchoolAccountID=value;}
			get{return _SchoolAccountID;}
		}
		public DateTime CreateTime
		{
			set{ _CreateTime=value;}
			// An unset creation time reads as a fixed fallback date.
			get{if (_CreateTime==DateTime.MinValue) return Convert.ToDateTime("1990-01-01 00:00:00"); else return _CreateTime;}
		}
		#endregion Model

	}
}
