/*
 * Plain data holder for one account's score on an item, with the time it was given; every setter
 * stores its value as given.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbRehabilitationVote:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbRehabilitationVote
	{
		public TbRehabilitationVote()
		{}
		#region Model
		private int _ID;
		private int _RehabItemID;
		private int _AccountID;
		private int _Score;
		private DateTime _VoteTime;
		/// <summary>
		/// 编号
		/// </summary>
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		/// <summary>
		/// 康复编号
		/// </summary>
		public int RehabItemID
		{
			set{ _RehabItemID=value;}
			get{return _RehabItemID;}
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
		/// 分值
		/// </summary>
		public int Score
		{
			// Score has no range check, so any int, negative or zero included, is stored.
			set{ _Score=value;}
			get{return _Score;}
		}
		/// <summary>
		/// 投票时间
		/// </summary>
		public DateTime VoteTime
		{
			set{ _VoteTime=value;}
			// VoteTime reads as 1990-01-01 00:00:00 while unset.
			get{return (_VoteTime ==DateTime.MinValue)?Convert.ToDateTime("1990-01-01 00:00:00"):_VoteTime;}
		}
		#endregion Model

	}
}
