/*
 * Plain data holder for a question within a screening item, with its text, a further text field
 * and a recommended course number, name and link.
 */
namespace VelmeRel.Model
{
	/// <summary>
	/// TbScreeningQuestion:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbScreeningQuestion
	{
		public TbScreeningQuestion()
		{}
		#region Model
		private int _ID;
		private int _ScreeningItemID;
		private int _QuestionID;
		private string _Question;
		private string _QuestionAI;
		private int _PushCourseID;
		private string _PushCourseName;
		private string _PushCourseUrl;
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
		/// 问题
		/// </summary>
		public string Question
		{
			// Question rejects null and text over 100 characters, keeping the previous value.
			set{ if(value!=null && value.Length<=100){  _Question=value;} }
			get{return _Question;}
		}
		/// <summary>
		/// 答AI部分
		/// </summary>
		public string QuestionAI
		{
			// QuestionAI accepts null or up to 1000 characters.
			set{ if(value==null || value.Length<=1000){  _QuestionAI=value;} }
			get{return _QuestionAI;}
		}
		/// <summary>
		/// 推荐课程编号
		/// </summary>
		public int PushCourseID
		{
			set{ _PushCourseID=value;}
			get{return _PushCourseID;}
		}
		/// <summary>
		/// 推荐课程名称
		/// </summary>
		public string PushCourseName
		{
			// PushCourseName has no length check, while PushCourseUrl below is capped at 200
			// characters.
			set{ _PushCourseName=value;}
			get{return _PushCourseName;}
		}
		/// <summary>
		/// 推荐课程连接
		/// </summary>
		public string PushCourseUrl
		{
			// A link longer than 200 characters is ignored rather than shortened.
			set{ if(value==null || value.Length<=200){  _PushCourseUrl=value;} }
			get{return _PushCourseUrl;}
		}
		#endregion Model

	}
}
