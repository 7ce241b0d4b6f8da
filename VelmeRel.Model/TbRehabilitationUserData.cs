/*
 * Plain data holder linking content to a category number; setters store as given and only
 * RecordTime changes what is read.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbRehabilitationUserData:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbRehabilitationUserData
	{
		public TbRehabilitationUserData()
		{}
		#region Model
		private int _ID;
		private int _PID;
		private string _Content;
		private DateTime _RecordTime;
		/// <summary>
		/// 编号
		/// </summary>
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		/// <summary>
		/// 分类编号
		/// </summary>
		public int PID
		{
			set{ _PID=value;}
			get{return _PID;}
		}
		/// <summary>
		/// 内容
		/// </summary>
		public string Content
		{
			// Content is stored without any length limit or null check.
			set{ _Content=value;}
			get{return _Content;}
		}
		/// <summary>
		/// 记录时间
		/// </summary>
		public DateTime RecordTime
		{
			set{ _RecordTime=value;}
			// RecordTime reads back as 1990-01-01 00:00:00 while it still holds DateTime.MinValue.
			get{return (_RecordTime ==DateTime.MinValue)?Convert.ToDateTime("1990-01-01 00:00:00"):_RecordTime;}
		}
		#endregion Model

	}
}
