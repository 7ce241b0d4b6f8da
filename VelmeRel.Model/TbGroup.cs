/*
 * Serializable link row assigning a class, by GroupID, to a teacher account, with ID as the row's
 * own key.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbGroup:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TbGroup
	{
		public TbGroup()
		{}
		#region Model
		private int _ID;
		private int _TeacherAccountID;
		/// <summary>
		/// Several rows may share one class or one teacher; nothing here prevents duplicates.
		/// </summary>
		private int _GroupID;
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		/// <summary>
		/// 老师ID
		/// </summary>
		public int TeacherAccountID
		{
			set{ _TeacherAccountID=value;}
			get{return _TeacherAccountID;}
		}
		/// <summary>
		/// 班级ID
		/// </summary>
		public int GroupID
		{
			set{ _GroupID=value;}
			get{return _GroupID;}
		}
		#endregion Model

	}
}
