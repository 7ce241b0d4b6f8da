/*
 * Pairs an account ID with a card string; the only rule is that CardID ignores any value over 50
 * characters, keeping its previous one, while null is allowed.
 */
namespace VelmeRel.Model
{
	/// <summary>
	/// TbAccountCard:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbAccountCard
	{
		public TbAccountCard()
		{}
		#region Model
		private int _ID;
		private int _AccountID;
		private string _CardID;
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
		public string CardID
		{
			set{ if (value == null || value.Length <= 50) _CardID=value;}
			get{return _CardID;}
		}
		#endregion Model

	}
}
