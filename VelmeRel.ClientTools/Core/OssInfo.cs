namespace VelmeRel.ClientTools.Core
{
    /// <summary>
    /// OSS配置
    /// </summary>
    public class OssInfo
    {
        /// <summary>
        /// Access Id
        /// </summary>
        public const string AccessId = "YOUR_ACCESS_ID";
        /// <summary>
        /// Access Key
        /// </summary>
        public const string AccessKey = "YOUR_ACCESS_KEY";
        /// <summary>
        /// Endpoint
        /// </summary>
        public const string Endpoint = "http://oss-cn-hangzhou.aliyuncs.com";

        /// <summary>
        /// bucket名
        /// </summary>
        public const string BucketName = "velmerel";
    }
}
