/*
 * Stores one downloadable package per software version: the item it belongs to, version text, zip
 * URL and size, submit time and a note. Nothing here orders versions; VersionNumber is plain text
 * of at most 50 characters, so comparing versions is left to callers.
 */
using System;

namespace VelmeRel.Model
{
	/// <summary>
	/// 本表用于保存语文、虎克识字卡等有客户端的软件升级版本。
	/// </summary>
	public class TbAsyncAssessmentSoftware
	{
		public TbAsyncAssessmentSoftware()
		{}
		#region Model
		private int _ID;
		private int _AssessmentItemID;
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
		/// <summary>
		/// 本次测试用的评测项目，举例：语训学生测试worksheet，学生报名评测1，老师去学校测试评测2
		/// </summary>
		public int AssessmentItemID
		{
			set{ _AssessmentItemID=value;}
			get{return _AssessmentItemID;}
		}
		/// <summary>
		/// 软件版本号，需精确，如20120509_17:39:37
		/// </summary>
		public string VersionNumber
		{
			set{ if (value == null || value.Length <= 50) _VersionNumber=value;}
			get{return _VersionNumber;}
		}
		/// <summary>
		/// 版本压缩包的下载路径
		/// </summary>
		public string ZipUrl
		{
			set{ if (value == null || value.Length <= 500) _ZipUrl=value;}
			get{return _ZipUrl;}
		}
		/// <summary>
		/// 版本压缩包的大小
		/// </summary>
		public string ZipSize
		{
			// ZipSize is text capped at 10 characters; a longer string is dropped silently.
			set{ if (value == null || value.Length <= 10) _ZipSize=value;}
			get{return _ZipSize;}
		}
		public DateTime SubmitTime
		{
			set{ _SubmitTime=value;}
			// An unset SubmitTime reads as 1990-01-01 00:00:00.
			get{return _SubmitTime == DateTime.MinValue ? Convert.ToDateTime("1990-01-01 00:00:00") : _SubmitTime;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Note
		{
			// Note has no length check.
			set{ _Note=value;}
			get{return _Note;}
		}
		#endregion Model

	}
}
