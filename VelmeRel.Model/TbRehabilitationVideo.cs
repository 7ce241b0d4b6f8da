/*
 * Plain data holder for an uploaded file's account, name, size, address and upload time. Setters
 * store into fields, two of them behind length checks.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbRehabilitationVideo:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbRehabilitationVideo
	{
		public TbRehabilitationVideo()
		{}
		#region Model
		private int _ID;
		private int _AccountID;
		private string _FileName;
		private long _FileSize;
		private string _Url;
		private DateTime _UploadTime;
		/// <summary>
		/// 编号
		/// </summary>
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		/// <summary>
		/// 账户编号
		/// </summary>
		public int AccountID
		{
			set{ _AccountID=value;}
			get{return _AccountID;}
		}
		/// <summary>
		/// 文件名
		/// </summary>
		public string FileName
		{
			// FileName accepts null or up to 100 characters; a longer name is dropped silently.
			set{ if(value==null || value.Length<=100){  _FileName=value;} }
			get{return _FileName;}
		}
		/// <summary>
		/// 文件大小
		/// </summary>
		public long FileSize
		{
			// FileSize is a long, so values above int.MaxValue, 2,147,483,647, still fit.
			set{ _FileSize=value;}
			get{return _FileSize;}
		}
		/// <summary>
		/// 网址
		/// </summary>
		public string Url
		{
			// Url allows up to 1000 characters, ten times the FileName limit.
			set{ if(value==null || value.Length<=1000){  _Url=value;} }
			get{return _Url;}
		}
		/// <summary>
		/// 上传时间
		/// </summary>
		public DateTime UploadTime
		{
			set{ _UploadTime=value;}
			// UploadTime reads as 1990-01-01 00:00:00 while unset.
			get{return (_UploadTime ==DateTime.MinValue)?Convert.ToDateTime("1990-01-01 00:00:00"):_UploadTime;}
		}
		#endregion Model

	}
}
