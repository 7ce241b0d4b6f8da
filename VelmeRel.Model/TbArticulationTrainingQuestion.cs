/*
 * Holds one question with two answers, A and B, each paired with a NextA or NextB integer, plus
 * two URL strings. Question refuses null; the other strings accept null but ignore values over
 * their limits.
 */
namespace VelmeRel.Model
{
	/// <summary>
	/// TbArticulationTrainingQuestion:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbArticulationTrainingQuestion
	{
		public TbArticulationTrainingQuestion()
		{}
		#region Model
		private int _ID;
		private string _Question;
		private string _AnswerA;
		private string _AnswerB;
		private int _NextA;
		private int _NextB;
		private string _PushCourseUrl;
		private string _ImageUrl;
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		public string Question
		{
			// Null or text over 1000 characters is ignored, so Question stays null on a fresh
			// object until a valid string is set.
			set{ if (value != null && value.Length <= 1000) _Question=value;}
			get{return _Question;}
		}
		public string AnswerA
		{
			set{ if (value == null || value.Length <= 128) _AnswerA=value;}
			get{return _AnswerA;}
		}
		public string AnswerB
		{
			set{ if (value == null || value.Length <= 128) _AnswerB=value;}
			get{return _AnswerB;}
		}
		/// <summary>
		/// NextA and NextB are stored unchecked; nothing here validates their values.
		/// </summary>
		public int NextA
		{
			set{ _NextA=value;}
			get{return _NextA;}
		}
		public int NextB
		{
			set{ _NextB=value;}
			get{return _NextB;}
		}
		public string PushCourseUrl
		{
			set{ if (value == null || value.Length <= 256) _PushCourseUrl=value;}
			get{return _PushCourseUrl;}
		}
		public string ImageUrl
		{
			set{ if (value == null || value.Length <= 128) _ImageUrl=value;}
			get{return _ImageUrl;}
		}
		#endregion Model

	}
}
