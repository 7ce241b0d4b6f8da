/*
 * Serializable class node for online learning with a parent link, a thumbnail and a short
 * introduction.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbOnlineLearningClass:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TbOnlineLearningClass
	{
		public TbOnlineLearningClass()
		{}
		#region Model
		private int _ClassID;
		private string _ClassName;
		private int _ParentClassID;
		private string _Thumbnail;
		private string _Introduction;
		public int ClassID
		{
			set{ _ClassID=value;}
			get{return _ClassID;}
		}
		public string ClassName
		{
			// Unlike TbCourseClass, a null name is accepted here; names over 50 chars are ignored.
			set{ if(value==null || value.Length<=50){_ClassName=value;}}
			get{return _ClassName;}
		}
		public int ParentClassID
		{
			set{ _ParentClassID=value;}
			get{return _ParentClassID;}
		}
		public string Thumbnail
		{
			set{ if(value==null || value.Length<=200){_Thumbnail=value;}}
			get{return _Thumbnail;}
		}
		public string Introduction
		{
			// The introduction is capped at 200 chars, and longer text is ignored whole.
			set{ if(value==null || value.Length<=200){_Introduction=value;}}
			get{return _Introduction;}
		}
		#endregion Model

	}
}
