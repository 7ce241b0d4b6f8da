/*
 * Plain data holder pairing an item number with a version number, an update path and a creation
 * time.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbRehabilitationVersion:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbRehabilitationVersion
	{
		public TbRehabilitationVersion()
		{}
		#region Model
		private int _ID;
		private int _ItemID;
		private int _VersionNO;
		private string _UpdateUrs;
		private DateTime _CreateTime;
		/// <summary>
		/// 编号
		/// </summary>
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		/// <summary>
		/// 选项编号
		/// </summary>
		public int ItemID
		{
			set{ _ItemID=value;}
			get{return _ItemID;}
		}
		/// <summary>
		/// 版本号
		/// </summary>
		public int VersionNO
		{
			// Held as an int, so a value like 3 orders numerically, whereas TbRehabilitation keeps
			// its version as text.
			set{ _VersionNO=value;}
			get{return _VersionNO;}
		}
		/// <summary>
		/// 更新文件路径
		/// </summary>
		public string UpdateUrs
		{
			// UpdateUrs takes any string, null included, with no length check.
			set{ _UpdateUrs=value;}
			get{return _UpdateUrs;}
		}
		/// <summary>
		/// 创建时间
		/// </summary>
		public DateTime CreateTime
		{
			set{ _CreateTime=value;}
			// CreateTime reads as 1990-01-01 00:00:00 while unset.
			get{return (_CreateTime ==DateTime.MinValue)?Convert.ToDateTime("1990-01-01 00:00:00"):_CreateTime;}
		}
		#endregion Model

	}
}
