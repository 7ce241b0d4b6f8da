/*
 * Serializable pairing of an account id with introduction text of any length; no setter checks
 * anything.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbExpert:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TbExpert
	{
		public TbExpert()
		{}
		#region Model
		private int _AccountID;
		private string _Introduction;
		public int AccountID
		{
			set{ _AccountID=value;}
			get{return _AccountID;}
		}
		public string Introduction
		{
			set{ _Introduction=value;}
			get{return _Introduction;}
		}
		#endregion Model

	}
}
