/*
 * Serializable attachment row tied to a homework record through HomeworkRecordID, with name, path,
 * type and size strings.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbHomeworkAttachedFile:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TbHomeworkAttachedFile
	{
		public TbHomeworkAttachedFile()
		{}
		#region Model
		private int _ID;
		private int _HomeworkRecordID;
		private string _FileName;
		private string _FilePath;
		private string _FileType;
		private string _FileSize;
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		/// <summary>
		/// 家庭作业记录表ID
		/// </summary>
		public int HomeworkRecordID
		{
			set{ _HomeworkRecordID=value;}
			get{return _HomeworkRecordID;}
		}
		public string FileName
		{
			// Each string setter accepts null and ignores input over its limit: name 50, path
			// 1000, type 10 and size 10 chars.
			set{ if(value==null || value.Length<=50){_FileName=value;}}
			get{return _FileName;}
		}
		public string FilePath
		{
			set{ if(value==null || value.Length<=1000){_FilePath=value;}}
			get{return _FilePath;}
		}
		public string FileType
		{
			// Type is text whose content is not checked.
			set{ if(value==null || value.Length<=10){_FileType=value;}}
			get{return _FileType;}
		}
		public string FileSize
		{
			set{ if(value==null || value.Length<=10){_FileSize=value;}}
			get{return _FileSize;}
		}
		#endregion Model

	}
}
