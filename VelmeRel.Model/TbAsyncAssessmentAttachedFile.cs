/*
 * Describes one file attached to a record through RecordID, with an integer Type, name, path, file
 * type and size. FileSize is kept as text of at most 10 characters, not a number, so callers
 * format and parse it themselves.
 */
using System;

namespace VelmeRel.Model
{
	/// <summary>
	/// TbAsyncAssessmentAttachedFile:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbAsyncAssessmentAttachedFile
	{
		public TbAsyncAssessmentAttachedFile()
		{}
		#region Model
		private int _ID;
		private int _RecordID;
		private int _Type;
		private string _FileName;
		private string _FilePath;
		private string _FileType;
		private string _FileSize;
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		public int RecordID
		{
			set{ _RecordID=value;}
			get{return _RecordID;}
		}
		public int Type
		{
			set{ _Type=value;}
			get{return _Type;}
		}
		public string FileName
		{
			set{ if (value == null || value.Length <= 500) _FileName=value;}
			get{return _FileName;}
		}
		public string FilePath
		{
			// FilePath holds up to 1000 characters; longer paths are ignored and the previous
			// value stays.
			set{ if (value == null || value.Length <= 1000) _FilePath=value;}
			get{return _FilePath;}
		}
		public string FileType
		{
			set{ if (value == null || value.Length <= 10) _FileType=value;}
			get{return _FileType;}
		}
		public string FileSize
		{
			set{ if (value == null || value.Length <= 10) _FileSize=value;}
			get{return _FileSize;}
		}
		#endregion Model

	}
}
