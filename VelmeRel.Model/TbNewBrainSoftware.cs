/*
 * Serializable software entry placed by two integer levels, with a short name and an introduction.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbNewBrainSoftware:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TbNewBrainSoftware
	{
		public TbNewBrainSoftware()
		{}
		#region Model
		private int _ID;
		private int _FirstLevel;
		private int _SecondLevel;
		private string _EName;
		private string _Introduction;
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		public int FirstLevel
		{
			// FirstLevel and SecondLevel are plain ints with no check of range or nesting.
			set{ _FirstLevel=value;}
			get{return _FirstLevel;}
		}
		public int SecondLevel
		{
			set{ _SecondLevel=value;}
			get{return _SecondLevel;}
		}
		public string EName
		{
			set{ if(value==null || value.Length<=50){_EName=value;}}
			get{return _EName;}
		}
		public string Introduction
		{
			// An introduction over 500 chars is ignored, leaving the old text.
			set{ if(value==null || value.Length<=500){_Introduction=value;}}
			get{return _Introduction;}
		}
		#endregion Model

	}
}
