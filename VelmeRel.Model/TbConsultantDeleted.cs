/*
 * Keeps an AccountID with a real name and introduction; RealName ignores strings over 20
 * characters and keeps its old value, while Introduction accepts anything, including null.
 */
namespace VelmeRel.Model
{
	/// <summary>
	/// TbConsultantDeleted:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbConsultantDeleted
	{
		public TbConsultantDeleted()
		{}
		#region Model
		private int _AccountID;
		private string _RealName;
		private string _Introduction;
		public int AccountID
		{
			set{ _AccountID=value;}
			get{return _AccountID;}
		}
		public string RealName
		{
			set{ if (value == null || value.Length <= 20) _RealName=value;}
			get{return _RealName;}
		}
		public string Introduction
		{
			set{ _Introduction=value;}
			get{return _Introduction;}
		}
		#endregion Model

	}
}
