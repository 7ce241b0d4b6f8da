/*
 * Plain data holder tying an organisation account to login details and a name; the four string
 * setters share the same rule.
 */
namespace VelmeRel.Model
{
	/// <summary>
	/// TbSchoolYunDesktop:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbSchoolYunDesktop
	{
		public TbSchoolYunDesktop()
		{}
		#region Model
		private int _ID;
		private int _SchoolAccountID;
		private string _UserName;
		private string _Password;
		private string _Uid;
		private string _DesktopName;
		/// <summary>
		/// 编号
		/// </summary>
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		/// <summary>
		/// 学校账户编号
		/// </summary>
		public int SchoolAccountID
		{
			set{ _SchoolAccountID=value;}
			get{return _SchoolAccountID;}
		}
		/// <summary>
		/// 用户名
		/// </summary>
		public string UserName
		{
			// UserName, Password, Uid and DesktopName each reject null and anything over 30
			// characters, leaving the old value; a new object reads null for all four until a
			// valid value arrives.
			set{ if(value!=null && value.Length<=30){  _UserName=value;} }
			get{return _UserName;}
		}
		/// <summary>
		/// 密码
		/// </summary>
		public string Password
		{
			// Password is held and returned as the plain string given.
			set{ if(value!=null && value.Length<=30){  _Password=value;} }
			get{return _Password;}
		}
		/// <summary>
		/// Uid
		/// </summary>
		public string Uid
		{
			set{ if(value!=null && value.Length<=30){  _Uid=value;} }
			get{return _Uid;}
		}
		/// <summary>
		/// 桌面名称
		/// </summary>
		public string DesktopName
		{
			set{ if(value!=null && value.Length<=30){  _DesktopName=value;} }
			get{return _DesktopName;}
		}
		#endregion Model

	}
}
