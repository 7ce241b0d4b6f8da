/*
 * Links a consultant account to a school account through two integer IDs plus its own ID; nothing
 * here checks that the IDs are non-zero or that a pair is unique.
 */
namespace VelmeRel.Model
{
	/// <summary>
	/// TbConsultantSchool:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbConsultantSchool
	{
		public TbConsultantSchool()
		{}
		#region Model
		private int _ID;
		private int _ConsultantAccountID;
		private int _SchoolAccountID;
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		public int ConsultantAccountID
		{
			set{ _ConsultantAccountID=value;}
			get{return _ConsultantAccountID;}
		}
		public int SchoolAccountID
		{
			set{ _SchoolAccountID=value;}
			get{return _SchoolAccountID;}
		}
		#endregion Model

	}
}
