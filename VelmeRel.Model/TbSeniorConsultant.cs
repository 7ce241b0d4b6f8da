/*
 * Plain data holder pairing an account number with an introduction text; both setters store their
 * values as given.
 */
namespace VelmeRel.Model
{
	/// <summary>
	/// TbSeniorConsultant:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbSeniorConsultant
	{
		public TbSeniorConsultant()
		{}
		#region Model
		private int _AccountID;
		private string _Introduction;
		/// <summary>
		/// 账户编号
		/// </summary>
		public int AccountID
		{
			set{ _AccountID=value;}
			get{return _AccountID;}
		}
		/// <summary>
		/// 简介
		/// </summary>
		public string Introduction
		{
			// Introduction has no length or null check.
			set{ _Introduction=value;}
			get{return _Introduction;}
		}
		#endregion Model

	}
}
