/*
 * Plain data holder linking an organisation account to a one-character permission flag.
 */
namespace VelmeRel.Model
{
	/// <summary>
	/// TbSchoolPrescription:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbSchoolPrescription
	{
		public TbSchoolPrescription()
		{}
		#region Model
		private int _ID;
		private int _SchoolAccountID;
		private string _HasPrescription;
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
		/// 允许使用云处方
		/// </summary>
		public string HasPrescription
		{
			// Only a string of exactly one character is stored; null and "" are rejected, so a new
			// object reads null until a valid flag is set.
			set{ if(value!=null && value.Length==1){  _HasPrescription=value;} }
			get{return _HasPrescription;}
		}
		#endregion Model

	}
}
