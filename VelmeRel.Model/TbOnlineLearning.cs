/*
 * Serializable online learning item: title, introduction, thumbnail, string module and subject
 * ids, a slide URL and PvCount.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbOnlineLearning:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TbOnlineLearning
	{
		public TbOnlineLearning()
		{}
		#region Model
		private int _ID;
		private string _Title;
		private string _Introduction;
		private string _Thumbnail;
		private string _ModuleID;
		private string _SubjectID;
		private string _PPTUrl;
		private int _PvCount;
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		public string Title
		{
			set{ if(value==null || value.Length<=50){_Title=value;}}
			get{return _Title;}
		}
		public string Introduction
		{
			set{ _Introduction=value;}
			get{return _Introduction;}
		}
		public string Thumbnail
		{
			set{ if(value==null || value.Length<=200){_Thumbnail=value;}}
			get{return _Thumbnail;}
		}
		public string ModuleID
		{
			// ModuleID and SubjectID are strings here, capped at 20 and 40 chars; longer values
			// are ignored.
			set{ if(value==null || value.Length<=20){_ModuleID=value;}}
			get{return _ModuleID;}
		}
		public string SubjectID
		{
			set{ if(value==null || value.Length<=40){_SubjectID=value;}}
			get{return _SubjectID;}
		}
		public string PPTUrl
		{
			// The URL takes up to 1000 chars; longer input leaves the old value.
			set{ if(value==null || value.Length<=1000){_PPTUrl=value;}}
			get{return _PPTUrl;}
		}
		public int PvCount
		{
			// A plain int that nothing here increments; callers assign it.
			set{ _PvCount=value;}
			get{return _PvCount;}
		}
		#endregion Model

	}
}
