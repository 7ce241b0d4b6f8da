/*
 * Plain data holder linking an organisation account to a student account, with a state number and
 * a graduation time.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbSchoolStudent:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbSchoolStudent
	{
		public TbSchoolStudent()
		{}
		#region Model
		private int _ID;
		private int _SchoolAccountID;
		private int _StudentAccountID;
		private int _State;
		private DateTime _GraduateTime;
		/// <summary>
		/// 编号
		/// </summary>
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		/// <summary>
		/// 学校账户编号
		/// </summary>
		public int SchoolAccountID
		{
			set{ _SchoolAccountID=value;}
			get{return _SchoolAccountID;}
		}
		/// <summary>
		/// 学生账户编号
		/// </summary>
		public int StudentAccountID
		{
			set{ _StudentAccountID=value;}
			get{return _StudentAccountID;}
		}
		/// <summary>
		/// 状态
		/// </summary>
		public int State
		{
			// State is any int; no set of allowed values is checked here.
			set{ _State=value;}
			get{return _State;}
		}
		/// <summary>
		/// 毕业时间
		/// </summary>
		public DateTime GraduateTime
		{
			set{ _GraduateTime=value;}
			// A record with no graduation time set reads back 1990-01-01 00:00:00, so callers see
			// that date, not DateTime.MinValue, in the unset case.
			get{return (_GraduateTime ==DateTime.MinValue)?Convert.ToDateTime("1990-01-01 00:00:00"):_GraduateTime;}
		}
		#endregion Model

	}
}
