using System.IO;
using Newtonsoft.Json;

namespace VelmeRel.Client.Model
{
    /// <summary>
    /// 客户端设置（Setting.tig）。Only OpMode and DownloadFilePath are stored; every module
    /// folder is a sub-folder of DownloadFilePath, so changing it moves them all.
    /// </summary>
    public class Setting
    {
        /// <summary>
        /// 运行模式
        /// </summary>
        public int OpMode { get; set; }

        /// <summary>
        /// 下载根目录，例如 D:\VelmeRel
        /// </summary>
        public string DownloadFilePath { get; set; }

        /// <summary>
        /// 精准评估下载目录
        /// </summary>
        [JsonIgnore]
        public string AssessmentDownloadPath { get { return GetModulePath("Assessment"); } }

        /// <summary>
        /// 云课件下载目录
        /// </summary>
        [JsonIgnore]
        public string CourseDownloadPath { get { return GetModulePath("Course"); } }

        /// <summary>
        /// 在线康复下载目录
        /// </summary>
        [JsonIgnore]
        public string RehabilitationDownloadPath { get { return GetModulePath("Rehabilitation"); } }

        /// <summary>
        /// 定制系统下载目录
        /// </summary>
        [JsonIgnore]
        public string CustomizeDownloadPath { get { return GetModulePath("Customize"); } }

        /// <summary>
        /// 运行环境安装程序下载目录
        /// </summary>
        [JsonIgnore]
        public string DriverDownloadPath { get { return GetModulePath("Driver"); } }

        /// <summary>
        /// 文档模板下载目录
        /// </summary>
        [JsonIgnore]
        public string WordModelDownloadPath { get { return GetModulePath("WordModel"); } }

        /// <summary>
        /// The folder is created when it is asked for, so the callers that write straight into it
        /// find it; a path that can't be created is still returned.
        /// </summary>
        private string GetModulePath(string module)
        {
            string path = Path.Combine(DownloadFilePath, module);
            try
            {
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
            }
            catch
            {
            }
            return path;
        }
    }
}
