/*
 * Adds an Introduction and an integer Group to an account keyed by AccountID; no property checks
 * its value, so any string or number is stored as given.
 */
namespace VelmeRel.Model
{
	/// <summary>
	/// TbConsultant:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbConsultant
	{
		public TbConsultant()
		{}
		#region Model
		private int _AccountID;
		private string _Introduction;
		private int _Group;
		public int AccountID
		{
			set{ _AccountID=value;}
			get{return _AccountID;}
		}
		public string Introduction
		{
			set{ _Introduction=value;}
			get{return _Introduction;}
		}
		public int Group
		{
			set{ _Group=value;}
			get{return _Group;}
		}
		#endregion Model

	}
}
