/*
 * Serializable description of one software package for a module: version label, archive URL and
 * size, submit time and note.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbCourseSoftware:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TbCourseSoftware
	{
		public TbCourseSoftware()
		{}
		#region Model
		private int _ID;
		private int _ModuleID;
		private string _VersionNumber;
		private string _ZipUrl;
		private string _ZipSize;
		private DateTime _SubmitTime;
		private string _Note;
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		public int ModuleID
		{
			set{ _ModuleID=value;}
			get{return _ModuleID;}
		}
		public string VersionNumber
		{
			// The version is kept as text, so a character-by-character comparison puts 10.0 before
			// 9.0.
			set{ if(value==null || value.Length<=50){_VersionNumber=value;}}
			get{return _VersionNumber;}
		}
		public string ZipUrl
		{
			set{ if(value==null || value.Length<=500){_ZipUrl=value;}}
			get{return _ZipUrl;}
		}
		public string ZipSize
		{
			// Size is text of up to 10 chars with no unit enforced; a longer string is ignored.
			set{ if(value==null || value.Length<=10){_ZipSize=value;}}
			get{return _ZipSize;}
		}
		public DateTime SubmitTime
		{
			set{ _SubmitTime=value;}
			// An unset submit time reads as a fixed fallback date.
			get{if (_SubmitTime==DateTime.MinValue) return Convert.ToDateTime("1990-01-01 00:00:00"); else return _SubmitTime;}
		}
		public string Note
		{
			// The note has no length limit, unlike the other strings in this class.
			set{ _Note=value;}
			get{return _Note;}
		}
		#endregion Model

	}
}
