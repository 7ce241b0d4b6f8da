namespace VelmeRel.Dto.Client
{
    /// <summary>
    /// 客户端版本协议父类
    /// </summary>
    public class ClientVersion
    {

        /// <summary>
        /// 版本号 
        /// eg:2.0.0
        /// </summary>
        public string VersionNumber { get; set; }

        /// <summary>
        /// 文件类型 ZIPSelective, ZIP, EXE
        /// </summary>
        public string FileType { get; set; }

        /// <summary>
        /// 文件大小
        /// eg：180MB
        /// </summary>
        public string FileSize { get; set; }

        /// <summary>
        /// 更新时间 
        /// eg:2014-09-18 12:00:00
        /// </summary>
        public string UpdateTime { get; set; }

        /// <summary>
        /// 下载路径
        /// eg:http://...
        /// </summary>
        public string DownloadUrl { get; set; }

    }

}
