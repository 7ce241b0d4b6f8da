namespace VelmeRel.ClientTools.Model
{
    /// <summary>
    /// 版本实体类
    /// </summary>
    public class TVersion
    {
        /// <summary>
        /// 版本号
        /// </summary>
        public string VersionNumber { get; set; }
        /// <summary>
        /// 文件类型
        /// </summary>
        public string FileType { get; set; }
        /// <summary>
        /// 文件大小
        /// </summary>
        public string FileSize { get; set; }
        /// <summary>
        /// 版本更新时间
        /// </summary>
        public string UpdateTime { get; set; }
        /// <summary>
        /// 下载地址
        /// </summary>
        public string DownloadUrl { get; set; }
    }
}
