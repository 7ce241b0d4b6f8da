/*
 * Stores a course name with a course URL and an image URL. CourseName refuses null and anything
 * over 10 characters, keeping its old value, while both URLs accept null but drop strings over 256
 * characters.
 */
namespace VelmeRel.Model
{
	/// <summary>
	/// TbArticulationTrainingQuestionPushCoursePlus:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbArticulationTrainingQuestionPushCoursePlus
	{
		public TbArticulationTrainingQuestionPushCoursePlus()
		{}
		#region Model
		private int _ID;
		private string _CourseName;
		private string _CourseUrl;
		private string _ImageUrl;
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		public string CourseName
		{
			// An 11-character name is ignored with no error.
			set{ if (value != null && value.Length <= 10) _CourseName=value;}
			get{return _CourseName;}
		}
		public string CourseUrl
		{
			set{ if (value == null || value.Length <= 256) _CourseUrl=value;}
			get{return _CourseUrl;}
		}
		public string ImageUrl
		{
			set{ if (value == null || value.Length <= 256) _ImageUrl=value;}
			get{return _ImageUrl;}
		}
		#endregion Model

	}
}
