/*
 * Plain data holder linking a topic number to a video number under its own ID; all three ints are
 * stored and returned as given, and they are 0 on a new object.
 */
namespace VelmeRel.Model
{
	/// <summary>
	/// TbSepcialTopicVideo:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbSepcialTopicVideo
	{
		public TbSepcialTopicVideo()
		{}
		#region Model
		private int _ID;
		private int _SpecialTopicID;
		private int _VideoID;
		/// <summary>
		/// 编号
		/// </summary>
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		/// <summary>
		/// 专题编号
		/// </summary>
		public int SpecialTopicID
		{
			set{ _SpecialTopicID=value;}
			get{return _SpecialTopicID;}
		}
		/// <summary>
		/// 视频编号
		/// </summary>
		public int VideoID
		{
			set{ _VideoID=value;}
			get{return _VideoID;}
		}
		#endregion Model

	}
}
