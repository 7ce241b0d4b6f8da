/*
 * Serializable holder for one question text and its id.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbEmotionInterventionQuestion:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TbEmotionInterventionQuestion
	{
		public TbEmotionInterventionQuestion()
		{}
		#region Model
		private int _ID;
		private string _Question;
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		public string Question
		{
			// Null is accepted; a question longer than 50 chars is ignored and the old text is
			// kept.
			set{ if(value==null || value.Length<=50){_Question=value;}}
			get{return _Question;}
		}
		#endregion Model

	}
}
