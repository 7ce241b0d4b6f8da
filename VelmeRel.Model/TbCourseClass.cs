/*
 * Serializable data object for a course class node that points to its parent through
 * ParentClassID.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbCourseClass:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TbCourseClass
	{
		public TbCourseClass()
		{}
		#region Model
		private int _ClassID;
		private string _ClassName;
		private int _ParentClassID;
		public int ClassID
		{
			set{ _ClassID=value;}
			get{return _ClassID;}
		}
		public string ClassName
		{
			// Null and names longer than 50 chars are ignored, leaving the previous value, which
			// is null on a new object.
			set{ if(value!=null && value.Length<=50){_ClassName=value;}}
			get{return _ClassName;}
		}
		public int ParentClassID
		{
			set{ _ParentClassID=value;}
			get{return _ParentClassID;}
		}
		#endregion Model

	}
}
