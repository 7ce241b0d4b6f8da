/*
 * Plain data holder for a record tied to an account and a teacher account. Setters store into
 * private fields, with length checks on UID and TeacherName and a fallback date on the two time
 * getters.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbPrescriptionRecord:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbPrescriptionRecord
	{
		public TbPrescriptionRecord()
		{}
		#region Model
		private int _ID;
		private int _Type;
		private int _AccountID;
		private DateTime _RecordTime;
		private DateTime _CreateTime;
		private string _UID;
		private string _TeacherName;
		private int _TeacherAccountID;
		private string _Content;
		/// <summary>
		/// 编号
		/// </summary>
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		/// <summary>
		/// 分类
		/// </summary>
		public int Type
		{
			set{ _Type=value;}
			get{return _Type;}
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
			// Both RecordTime and CreateTime read back as 1990-01-01 00:00:00 while they still
			// hold DateTime.MinValue, which is what a new instance holds.
			get{return (_RecordTime ==DateTime.MinValue)?Convert.ToDateTime("1990-01-01 00:00:00"):_RecordTime;}
		}
		/// <summary>
		/// 创建时间
		/// </summary>
		public DateTime CreateTime
		{
			set{ _CreateTime=value;}
			get{return (_CreateTime ==DateTime.MinValue)?Convert.ToDateTime("1990-01-01 00:00:00"):_CreateTime;}
		}
		/// <summary>
		/// 唯一识别码
		/// </summary>
		public string UID
		{
			// Unlike most string setters here, null is rejected as well as strings over 50
			// characters, so assigning null leaves the previous UID in place; a fresh object still
			// reads null.
			set{ if(value!=null && value.Length<=50){  _UID=value;} }
			get{return _UID;}
		}
		/// <summary>
		/// 教师名字
		/// </summary>
		public string TeacherName
		{
			// Null is accepted; a name longer than 50 characters is ignored without notice.
			set{ if(value==null || value.Length<=50){  _TeacherName=value;} }
			get{return _TeacherName;}
		}
		/// <summary>
		/// 教师账户编号
		/// </summary>
		public int TeacherAccountID
		{
			set{ _TeacherAccountID=value;}
			get{return _TeacherAccountID;}
		}
		/// <summary>
		/// 计划内容
		/// </summary>
		public string Content
		{
			// Content is stored with no length or null check.
			set{ _Content=value;}
			get{return _Content;}
		}
		#endregion Model

	}
}
