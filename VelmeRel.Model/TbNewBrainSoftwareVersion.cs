/*
 * Serializable version row for an item: integer version number, update location, creation time and
 * file size.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbNewBrainSoftwareVersion:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TbNewBrainSoftwareVersion
	{
		public TbNewBrainSoftwareVersion()
		{}
		#region Model
		private int _ID;
		private int _ItemID;
		private int _VersionNO;
		private string _UpdateUrs;
		private DateTime _CreateTime;
		private long _FileSize;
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
		public int VersionNO
		{
			set{ _VersionNO=value;}
			get{return _VersionNO;}
		}
		public string UpdateUrs
		{
			// No length check: any string, null included, is stored.
			set{ _UpdateUrs=value;}
			get{return _UpdateUrs;}
		}
		public DateTime CreateTime
		{
			set{ _CreateTime=value;}
			// An unset creation time reads as a fixed fallback date.
			get{if (_CreateTime==DateTime.MinValue) return Convert.ToDateTime("1990-01-01 00:00:00"); else return _CreateTime;}
		}
		public long FileSize
		{
			// A long holds sizes beyond the int range; the unit is not fixed here.
			set{ _FileSize=value;}
			get{return _FileSize;}
		}
		#endregion Model

	}
}
