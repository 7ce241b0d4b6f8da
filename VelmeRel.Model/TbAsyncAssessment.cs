/*
 * Describes one assessment item as three ID and name pairs (module, subject, content) plus
 * thumbnail, UID and introduction. Names and UID are capped at 20 characters and Thumbnail at 200;
 * longer values are ignored, null is allowed, and Introduction is unbounded.
 */
namespace VelmeRel.Model
{
	/// <summary>
	/// TbAsyncAssessment:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbAsyncAssessment
	{
		public TbAsyncAssessment()
		{}
		#region Model
		private int _ID;
		private int _ModuleID;
		private string _ModuleName;
		private int _SubjectID;
		private string _SubjectName;
		private int _ContentID;
		private string _ContentName;
		private string _Thumbnail;
		private string _UID;
		private string _Introduction;
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		/// <summary>
		/// IDs and names are stored separately; nothing here keeps ModuleName matching ModuleID.
		/// </summary>
		public int ModuleID
		{
			set{ _ModuleID=value;}
			get{return _ModuleID;}
		}
		public string ModuleName
		{
			set{ if (value == null || value.Length <= 20) _ModuleName=value;}
			get{return _ModuleName;}
		}
		public int SubjectID
		{
			set{ _SubjectID=value;}
			get{return _SubjectID;}
		}
		public string SubjectName
		{
			set{ if (value == null || value.Length <= 20) _SubjectName=value;}
			get{return _SubjectName;}
		}
		public int ContentID
		{
			set{ _ContentID=value;}
			get{return _ContentID;}
		}
		public string ContentName
		{
			set{ if (value == null || value.Length <= 20) _ContentName=value;}
			get{return _ContentName;}
		}
		public string Thumbnail
		{
			set{ if (value == null || value.Length <= 200) _Thumbnail=value;}
			get{return _Thumbnail;}
		}
		public string UID
		{
			// A UID over 20 characters is dropped silently and the old value kept.
			set{ if (value == null || value.Length <= 20) _UID=value;}
			get{return _UID;}
		}
		public string Introduction
		{
			set{ _Introduction=value;}
			get{return _Introduction;}
		}
		#endregion Model

	}
}
