/*
 * Records one client error report: account, version and OS strings, detail text and time. All
 * strings accept null, which covers a report with no version or OS, and longer text is discarded
 * silently.
 */
using System;

namespace VelmeRel.Model
{
	/// <summary>
	/// TbClientException:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbClientException
	{
		public TbClientException()
		{}
		#region Model
		private int _ID;
		private int _AccountID;
		private string _Version;
		private string _OS;
		private string _ExpDetail;
		private DateTime _SubmitTime;
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		/// <summary>
		/// 云卡账号
		/// </summary>
		public int AccountID
		{
			set{ _AccountID=value;}
			get{return _AccountID;}
		}
		/// <summary>
		/// 客户端版本号（如果提交者没有测试发现，此会为空）
		/// </summary>
		public string Version
		{
			set{ if (value == null || value.Length <= 50) _Version=value;}
			get{return _Version;}
		}
		/// <summary>
		/// 操作系统（如果提交者没有测试发现，此会为空）
		/// </summary>
		public string OS
		{
			set{ if (value == null || value.Length <= 50) _OS=value;}
			get{return _OS;}
		}
		public string ExpDetail
		{
			// Detail over 1000 characters is dropped, keeping the old value (null on a new
			// object), so a long report ends up with no detail at all.
			set{ if (value == null || value.Length <= 1000) _ExpDetail=value;}
			get{return _ExpDetail;}
		}
		public DateTime SubmitTime
		{
			set{ _SubmitTime=value;}
			// An unset SubmitTime reads as 1990-01-01 00:00:00.
			get{return _SubmitTime == DateTime.MinValue ? Convert.ToDateTime("1990-01-01 00:00:00") : _SubmitTime;}
		}
		#endregion Model

	}
}
