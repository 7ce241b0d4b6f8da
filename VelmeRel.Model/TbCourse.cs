/*
 * Holds one course row as a serializable data object whose properties wrap private fields. Several
 * string setters enforce length limits by keeping the old value when the input is too long.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbCourse:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TbCourse
	{
		/// <summary>
		/// Leaves every field at its default (ints 0, strings null) until the properties are
		/// assigned.
		/// </summary>
		public TbCourse()
		{}
		#region Model
		private int _CourseID;
		private string _CourseName;
		private int _ModuleID;
		private int _SubjectID;
		private int _ContentID;
		private string _Introduction;
		private string _DownloadUrl;
		private string _ImageUrl;
		private string _Tags;
		/// <summary>
		/// The explicit zero matches the int default, so a new course reads a download count of 0.
		/// </summary>
		private int _DownloadCount=0;
		private string _YunBrowserName;
		private string _YunValue;
		private int _SortedID;
		private int _ClientID;
		public int CourseID
		{
			set{ _CourseID=value;}
			get{return _CourseID;}
		}
		public string CourseName
		{
			// Unlike most string setters here, this one rejects null as well as names over 50
			// chars, and a rejected value keeps the previous name; e.g. assigning a 51-char name
			// after Maths still reads Maths.
			set{ if(value!=null && value.Length<=50){_CourseName=value;}}
			get{return _CourseName;}
		}
		/// <summary>
		/// 所属模块
		/// </summary>
		public int ModuleID
		{
			set{ _ModuleID=value;}
			get{return _ModuleID;}
		}
		public int SubjectID
		{
			set{ _SubjectID=value;}
			get{return _SubjectID;}
		}
		public int ContentID
		{
			set{ _ContentID=value;}
			get{return _ContentID;}
		}
		public string Introduction
		{
			set{ _Introduction=value;}
			get{return _Introduction;}
		}
		/// <summary>
		/// 程序下载压缩的Url
		/// </summary>
		public string DownloadUrl
		{
			// Null is accepted so the URL can be cleared, but a 201-char string is ignored without
			// error and the stored URL is unchanged.
			set{ if(value==null || value.Length<=200){_DownloadUrl=value;}}
			get{return _DownloadUrl;}
		}
		public string ImageUrl
		{
			set{ if(value==null || value.Length<=200){_ImageUrl=value;}}
			get{return _ImageUrl;}
		}
		/// <summary>
		/// 课程标签：标签之间用分号隔开，如图像;识图;配对;挤压效应
		/// </summary>
		public string Tags
		{
			// The 50-char limit covers the whole separated list, not each tag; no splitting or
			// trimming happens here.
			set{ if(value==null || value.Length<=50){_Tags=value;}}
			get{return _Tags;}
		}
		public int DownloadCount
		{
			set{ _DownloadCount=value;}
			get{return _DownloadCount;}
		}
		public string YunBrowserName
		{
			set{ if(value==null || value.Length<=20){_YunBrowserName=value;}}
			get{return _YunBrowserName;}
		}
		public string YunValue
		{
			set{ if(value==null || value.Length<=50){_YunValue=value;}}
			get{return _YunValue;}
		}
		public int SortedID
		{
			set{ _SortedID=value;}
			get{return _SortedID;}
		}
		public int ClientID
		{
			set{ _ClientID=value;}
			get{return _ClientID;}
		}
		#endregion Model

	}
}
