/*
 * Links an account by AccountID to a decimal points balance; all three properties store whatever
 * is assigned, with no range or sign checks.
 */
namespace VelmeRel.Model
{
	/// <summary>
	/// TbAccountBalance:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbAccountBalance
	{
		public TbAccountBalance()
		{}
		#region Model
		private int _ID;
		private int _AccountID;
		private decimal _YunCardPoints;
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		public int AccountID
		{
			set{ _AccountID=value;}
			get{return _AccountID;}
		}
		public decimal YunCardPoints
		{
			set{ _YunCardPoints=value;}
			get{return _YunCardPoints;}
		}
		#endregion Model

	}
}
