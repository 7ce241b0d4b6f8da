/*
 * Plain data holder describing an item with names, thumbnail, introduction, package size, download
 * list, version and sort position. There are no date fields, so every getter returns its field
 * unchanged.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbRehabilitation:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbRehabilitation
	{
		public TbRehabilitation()
		{}
		#region Model
		private int _ID;
		private string _Name;
		private string _EName;
		private string _Thumbnail;
		private string _Introduction;
		private string _ZipSize;
		private string _ZipUrlList;
		private string _Version;
		private int _SortedID;
		/// <summary>
		/// 编号
		/// </summary>
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		/// <summary>
		/// 名称
		/// </summary>
		public string Name
		{
			// Name and EName each accept null or up to 50 characters; anything longer is ignored
			// and the old value remains.
			set{ if(value==null || value.Length<=50){  _Name=value;} }
			get{return _Name;}
		}
		/// <summary>
		/// 英文名称
		/// </summary>
		public string EName
		{
			set{ if(value==null || value.Length<=50){  _EName=value;} }
			get{return _EName;}
		}
		/// <summary>
		/// 缩略图
		/// </summary>
		public string Thumbnail
		{
			// Thumbnail and ZipSize allow up to 500 characters; ZipSize is a string, so any size
			// text is stored without a format check.
			set{ if(value==null || value.Length<=500){  _Thumbnail=value;} }
			get{return _Thumbnail;}
		}
		/// <summary>
		/// 简介
		/// </summary>
		public string Introduction
		{
			set{ _Introduction=value;}
			get{return _Introduction;}
		}
		/// <summary>
		/// ZIP包文件大小
		/// </summary>
		public string ZipSize
		{
			set{ if(value==null || value.Length<=500){  _ZipSize=value;} }
			get{return _ZipSize;}
		}
		/// <summary>
		/// 下载URL路径
		/// </summary>
		public string ZipUrlList
		{
			// ZipUrlList is stored as one string with no length check, like Introduction above.
			set{ _ZipUrlList=value;}
			get{return _ZipUrlList;}
		}
		/// <summary>
		/// 版本号
		/// </summary>
		public string Version
		{
			// Version is text limited to 10 characters, so a value such as "1.0.0.12345" (11
			// characters) would be dropped and the old one kept.
			set{ if(value==null || value.Length<=10){  _Version=value;} }
			get{return _Version;}
		}
		/// <summary>
		/// 排列编号
		/// </summary>
		public int SortedID
		{
			set{ _SortedID=value;}
			get{return _SortedID;}
		}
		#endregion Model

	}
}
