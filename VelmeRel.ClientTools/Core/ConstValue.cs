namespace VelmeRel.ClientTools.Core
{
    /// <summary>
    /// 常量
    /// </summary>
    public class ConstValue
    {
        /// <summary>
        /// 版本检测地址
        /// </summary>
        public const string VersionCheckUrl = "http://api.updates.example/client/version?curv=";
        /// <summary>
        /// clinics版本检测地址
        /// </summary>
        public const string VersionCheckUrlClinics = "http://api.updates.example/client/cersionclinics?curv=";

        /// <summary>
        /// 版本文件名
        /// </summary>
        public const string VersionFileName = "version.tig";
        
        /// <summary>
        /// 下载临时文件名
        /// </summary>
        public const string DownloadTempFile = "temp.zip";
    }
}
