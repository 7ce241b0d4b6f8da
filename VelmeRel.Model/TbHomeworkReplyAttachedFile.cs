/*
 * Serializable attachment row tied to a homework reply through HomeworkReplyID, with the same
 * fields and limits as the homework attachment.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbHomeworkReplyAttachedFile:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TbHomeworkReplyAttachedFile
	{
		public TbHomeworkReplyAttachedFile()
		{}
		#region Model
		private int _ID;
		private int _HomeworkReplyID;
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
		/// 家庭作业记录回复ID
		/// </summary>
		public int HomeworkReplyID
		{
			set{ _HomeworkReplyID=value;}
			get{return _HomeworkReplyID;}
		}
		public string FileName
		{
			// Null is allowed; a name over 50 chars, a path over 1000, or a type or size over 10
			// chars is ignored by its setter, and the old value stays.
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
