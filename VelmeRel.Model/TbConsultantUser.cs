/*
 * Links a consultant account to a user account by ID; all three integers are stored as assigned,
 * with no check against zero or duplicate pairs.
 */
namespace VelmeRel.Model
{
	/// <summary>
	/// TbConsultantUser:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbConsultantUser
	{
		public TbConsultantUser()
		{}
		#region Model
		private int _ID;
		private int _ConsultantAccountID;
		private int _UserAccountID;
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
		public int UserAccountID
		{
			set{ _UserAccountID=value;}
			get{return _UserAccountID;}
		}
		#endregion Model

	}
}
