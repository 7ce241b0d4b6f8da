/*
 * Plain data holder linking a screening item, a teacher account and a student account with the
 * student's name; the ints are stored as given.
 */
namespace VelmeRel.Model
{
	/// <summary>
	/// TbScreeningCache:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbScreeningCache
	{
		public TbScreeningCache()
		{}
		#region Model
		private int _ID;
		private int _ScreeningItemID;
		private int _TeacherAccountID;
		private int _StudentAccountID;
		private string _StudentName;
		/// <summary>
		/// 编号
		/// </summary>
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		/// <summary>
		/// 筛查编号
		/// </summary>
		public int ScreeningItemID
		{
			set{ _ScreeningItemID=value;}
			get{return _ScreeningItemID;}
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
		/// 学生账户编号
		/// </summary>
		public int StudentAccountID
		{
			set{ _StudentAccountID=value;}
			get{return _StudentAccountID;}
		}
		/// <summary>
		/// 学生名称
		/// </summary>
		public string StudentName
		{
			// StudentName takes null or up to 20 characters; TbScreeningRecord applies the same
			// limit but also rejects null.
			set{ if(value==null || value.Length<=20){  _StudentName=value;} }
			get{return _StudentName;}
		}
		#endregion Model

	}
}
