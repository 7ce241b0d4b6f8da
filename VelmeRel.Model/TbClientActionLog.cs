/*
 * Logs one client action for an account: the ActionNo code, detail text, time, a one-character
 * Result and an address string. Setters drop over-length strings without error, and Result, like
 * the other flags, must be null or exactly one character.
 */
using System;

namespace VelmeRel.Model
{
	/// <summary>
	/// TbClientActionLog:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class TbClientActionLog
	{
		public TbClientActionLog()
		{}
		#region Model
		private int _ID;
		private int _AccountID;
		private int _ActionNo;
		private string _ActionDetail;
		private DateTime _ActionTime;
		private string _Result;
		private string _IPAdress;
		public int ID
		{
			set{ _ID=value;}
			get{return _ID;}
		}
		public int AccountID
		{
			set{ _AccountID=value;}
			get{return _AccountID;}
		}
		/// <summary>
		/// 1语训系统练习，2语训for one练习，3语训系统成绩回传studydb，并推送到学校，3有线版的口试软件完成，并成绩回传studydb，4，个人版流利口语 5 官话  6 方言  7看图说话看 8读故事，9驾考水平测试finsh，10驾考客户端前部结果上传，11驾考道路真实路况模拟考试，12，驾考道路视频主动打分，13驾考道路视频人工打分，14驾考规章制度结果上传，15驾考规章制度听篇打分，16驾考规章制度口头回答打分，17语义测驾客户端结果上传，18语言检测客户端结果上传，19语言检测电话呼叫结果打分finsh，20语言检测教师人工打分结果finsh，21少儿声音训练客户端结果上传,22少儿声音训练录音英语客户端，23一本通用户启动
		/// </summary>
		public int ActionNo
		{
			// ActionNo is stored unchecked, so a number outside the listed codes is accepted.
			set{ _ActionNo=value;}
			get{return _ActionNo;}
		}
		public string ActionDetail
		{
			// ActionDetail over 1000 characters is ignored entirely, not truncated.
			set{ if (value == null || value.Length <= 1000) _ActionDetail=value;}
			get{return _ActionDetail;}
		}
		public DateTime ActionTime
		{
			set{ _ActionTime=value;}
			// An unset ActionTime reads as 1990-01-01 00:00:00.
			get{return _ActionTime == DateTime.MinValue ? Convert.ToDateTime("1990-01-01 00:00:00") : _ActionTime;}
		}
		/// <summary>
		/// 是否执行成功，0没有，1有
		/// </summary>
		public string Result
		{
			set{ if (value == null || value.Length == 1) _Result=value;}
			get{return _Result;}
		}
		public string IPAdress
		{
			set{ if (value == null || value.Length <= 20) _IPAdress=value;}
			get{return _IPAdress;}
		}
		#endregion Model

	}
}
