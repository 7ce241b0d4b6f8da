/*
 * Holds one article: title, thumbnail, integer type, body, tags, author, creation time and
 * PvCount. String setters silently ignore too-long input, except Content, which has no limit.
 */
using System;

namespace VelmeRel.Model
{
	/// <summary>
	/// TbArticle:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbArticle
	{
		public TbArticle()
		{}
		#region Model
		private int _ID;
		private string _Title;
		private string _Thumbnail;
		private int _Type;
		private string _Content;
		private string _Tags;
		private string _Author;
		private DateTime _CreateTime;
		private int _PvCount;
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		public string Title
		{
			// A title over 100 characters is dropped, not truncated, and the earlier value
			// remains.
			set{ if (value == null || value.Length <= 100) _Title=value;}
			get{return _Title;}
		}
		public string Thumbnail
		{
			set{ if (value == null || value.Length <= 200) _Thumbnail=value;}
			get{return _Thumbnail;}
		}
		public int Type
		{
			set{ _Type=value;}
			get{return _Type;}
		}
		public string Content
		{
			set{ _Content=value;}
			get{return _Content;}
		}
		public string Tags
		{
			// Tags here allow only 100 characters, fewer than the 200 allowed in TbAppliance.
			set{ if (value == null || value.Length <= 100) _Tags=value;}
			get{return _Tags;}
		}
		public string Author
		{
			set{ if (value == null || value.Length <= 20) _Author=value;}
			get{return _Author;}
		}
		public DateTime CreateTime
		{
			set{ _CreateTime=value;}
			// An unset CreateTime reads as 1990-01-01 00:00:00.
			get{return _CreateTime == DateTime.MinValue ? Convert.ToDateTime("1990-01-01 00:00:00") : _CreateTime;}
		}
		public int PvCount
		{
			set{ _PvCount=value;}
			get{return _PvCount;}
		}
		#endregion Model

	}
}
