/*
 * Describes a catalogue entry with a class ID, name, number, introduction, image, link, tags and a
 * PvCount integer. Name and Number refuse null; Thumbnail, TaobaoLink and Tags accept null but
 * drop strings over 200 characters; Introduction takes anything.
 */
namespace VelmeRel.Model
{
	/// <summary>
	/// TbAppliance:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbAppliance
	{
		public TbAppliance()
		{}
		#region Model
		private int _ID;
		private int _ClassID;
		private string _Name;
		private string _Number;
		private string _Introduction;
		private string _Thumbnail;
		private string _TaobaoLink;
		private string _Tags;
		private int _PvCount;
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		public int ClassID
		{
			set{ _ClassID=value;}
			get{return _ClassID;}
		}
		public string Name
		{
			// Because null is refused, a new object keeps Name null until a string of at most 50
			// characters is assigned.
			set{ if (value != null && value.Length <= 50) _Name=value;}
			get{return _Name;}
		}
		public string Number
		{
			set{ if (value != null && value.Length <= 50) _Number=value;}
			get{return _Number;}
		}
		public string Introduction
		{
			set{ _Introduction=value;}
			get{return _Introduction;}
		}
		public string Thumbnail
		{
			set{ if (value == null || value.Length <= 200) _Thumbnail=value;}
			get{return _Thumbnail;}
		}
		public string TaobaoLink
		{
			set{ if (value == null || value.Length <= 200) _TaobaoLink=value;}
			get{return _TaobaoLink;}
		}
		public string Tags
		{
			set{ if (value == null || value.Length <= 200) _Tags=value;}
			get{return _Tags;}
		}
		public int PvCount
		{
			// PvCount is a plain int; raising it is left to the caller.
			set{ _PvCount=value;}
			get{return _PvCount;}
		}
		#endregion Model

	}
}
