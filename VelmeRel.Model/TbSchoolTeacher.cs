/*
 * Plain data holder linking an organisation account to a teacher account; all three properties are
 * ints stored and returned unchanged, and they are 0 on a new object.
 */
namespace VelmeRel.Model
{
	/// <summary>
	/// TbSchoolTeacher:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbSchoolTeacher
	{
		public TbSchoolTeacher()
		{}
		#region Model
		private int _ID;
		private int _SchoolAccountID;
		private int _TeacherAccountID;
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
		/// 教师账户编号
		/// </summary>
		public int TeacherAccountID
		{
			set{ _TeacherAccountID=value;}
			get{return _TeacherAccountID;}
		}
		#endregion Model

	}
}
