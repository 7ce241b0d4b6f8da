/*
 * Serializable row tying an integer version number to an item, with an update location string and
 * a creation time.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbCourseSoftwareVersion:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TbCourseSoftwareVersion
	{
		public TbCourseSoftwareVersion()
		{}
		#region Model
		private int _ID;
		private int _ItemID;
		private int _VersionNO;
		private string _UpdateUrs;
		private DateTime _CreateTime;
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		public int ItemID
		{
			set{ _ItemID=value;}
			get{return _ItemID;}
		}
		/// <summary>
		/// Integer versions compare numerically, so 10 is greater than 9.
		/// </summary>
		public int VersionNO
		{
			set{ _VersionNO=value;}
			get{return _VersionNO;}
		}
		public string UpdateUrs
		{
			// No length check: any string, null included, is stored as given.
			set{ _UpdateUrs=value;}
			get{return _UpdateUrs;}
		}
		public DateTime CreateTime
		{
			set{ _CreateTime=value;}
			// An unset creation time reads as a fixed fallback date instead of DateTime.MinValue.
			get{if (_CreateTime==DateTime.MinValue) return Convert.ToDateTime("1990-01-01 00:00:00"); else return _CreateTime;}
		}
		#endregion Model

	}
}
