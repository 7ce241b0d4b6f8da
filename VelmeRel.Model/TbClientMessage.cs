/*
 * Holds one message for an account with type, content, record time, remark and a one-character
 * HasRead flag. MessageType refuses null, while MessageContent has no limit.
 */
using System;

namespace VelmeRel.Model
{
	/// <summary>
	/// TbClientMessage:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbClientMessage
	{
		public TbClientMessage()
		{}
		#region Model
		private int _ID;
		private int _AccountID;
		private string _MessageType;
		private string _MessageContent;
		private DateTime _RecordTime;
		private string _Remark;
		private string _HasRead;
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
		/// 提交记录的客户端类型，如需要保持云卡，会传入1，guest
		/// </summary>
		public string MessageType
		{
			// Null or text over 50 characters is ignored, so MessageType stays null on a new
			// object until valid text is set.
			set{ if (value != null && value.Length <= 50) _MessageType=value;}
			get{return _MessageType;}
		}
		public string MessageContent
		{
			set{ _MessageContent=value;}
			get{return _MessageContent;}
		}
		public DateTime RecordTime
		{
			set{ _RecordTime=value;}
			// An unset RecordTime reads as 1990-01-01 00:00:00.
			get{return _RecordTime == DateTime.MinValue ? Convert.ToDateTime("1990-01-01 00:00:00") : _RecordTime;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Remark
		{
			set{ if (value == null || value.Length <= 500) _Remark=value;}
			get{return _Remark;}
		}
		/// <summary>
		/// 1是true，0是false，
		/// </summary>
		public string HasRead
		{
			// Only null or a single-character string is stored, so marking a message read means
			// assigning one character such as "1".
			set{ if (value == null || value.Length == 1) _HasRead=value;}
			get{return _HasRead;}
		}
		#endregion Model

	}
}
