/*
 * Serializable mapping of one IP address text to a city name.
 */
using System;
namespace VelmeRel.Model
{
	/// <summary>
	/// TbIPCity:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TbIPCity
	{
		public TbIPCity()
		{}
		#region Model
		private int _ID;
		private string _IPAdress;
		private string _City;
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		public string IPAdress
		{
			// IP text over 20 chars or a city name over 50 chars is ignored by its setter.
			set{ if(value==null || value.Length<=20){_IPAdress=value;}}
			get{return _IPAdress;}
		}
		public string City
		{
			set{ if(value==null || value.Length<=50){_City=value;}}
			get{return _City;}
		}
		#endregion Model

	}
}
