/*
 * Holds compile-time constants: a banner request address, a window-message id, and Aliyun object
 * storage settings with two bucket names.
 */
namespace VelmeRel.Client.Core
{
	class InnerConstValue
	{
		public const string BannerUrl = "http://api.rehabportal.example/client/bannerurl";                  //banner请求地址

		/// <summary>
		/// Win32 message id for WM_COPYDATA.
		/// </summary>
		public const int WM_COPYDATA = 0x4A;

		//阿里云配置
		public const string AccessKeyId = "YOUR_ACCESS_KEY_ID";
		public const string AccessKeySecret = "YOUR_ACCESS_KEY_SECRET";
		public const string Endpoint = "http://oss-cn-hangzhou.aliyuncs.com";
		public const string BucketName = "velmerel";

		public const string BucketNameAndroid = "tigerandroid";
	}
}
