/*
 * Serializable attachment row pointing at a guide record by RecordID, with file name, path and
 * size text.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// 指南课程附件
	/// </summary>
	[Serializable]
	public class TbGuideAttachedFile
	{
		public TbGuideAttachedFile()
		{}
		#region Model
		private int _ID;
		private int _RecordID;
		private string _FileName;
		private string _FilePath;
		private string _FileSize;
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		/// <summary>
		/// 指南课程记录表ID
		/// </summary>
		public int RecordID
		{
			set{ _RecordID=value;}
			get{return _RecordID;}
		}
		public string FileName
		{
			// File names over 50 chars are ignored, so a long name leaves the old value, which is
			// null on a new object.
			set{ if(value==null || value.Length<=50){_FileName=value;}}
			get{return _FileName;}
		}
		public string FilePath
		{
			set{ if(value==null || value.Length<=1000){_FilePath=value;}}
			get{return _FilePath;}
		}
		public string FileSize
		{
			// Size is text capped at 10 chars, with no check of unit or number.
			set{ if(value==null || value.Length<=10){_FileSize=value;}}
			get{return _FileSize;}
		}
		#endregion Model

	}
}
