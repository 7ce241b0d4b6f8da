/*
 * Plain data holder for one answer option, identified by item, question and option numbers
 * together with its text.
 */
namespace VelmeRel.Model
{
	/// <summary>
	/// TbScreeningOption:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbScreeningOption
	{
		public TbScreeningOption()
		{}
		#region Model
		private int _ID;
		private int _ScreeningItemID;
		private int _QuestionID;
		private int _OptionID;
		private string _OptionContent;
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
		/// 问题编号
		/// </summary>
		public int QuestionID
		{
			set{ _QuestionID=value;}
			get{return _QuestionID;}
		}
		/// <summary>
		/// 选项编号
		/// </summary>
		public int OptionID
		{
			set{ _OptionID=value;}
			get{return _OptionID;}
		}
		/// <summary>
		/// 选项内容
		/// </summary>
		public string OptionContent
		{
			// OptionContent rejects null and strings over 50 characters; the rejected value is
			// discarded without an error, so a new object keeps null.
			set{ if(value!=null && value.Length<=50){  _OptionContent=value;} }
			get{return _OptionContent;}
		}
		#endregion Model

	}
}
