using System;
using System.Collections.Generic;

namespace VelmeRel.Client.OssDownload
{
    /// <summary>
    /// 课件下载：进度按已安装的包数报告 (finished, total)，两者相等即完成。
    /// The packages unpack into the course folder and carry &lt;prefix&gt;\&lt;ID&gt;\Start.exe.
    /// </summary>
    public class CourseDownloadFile : PackageDownloadFile
    {
        private readonly Action<int, int> _UpdateProgress;

        public CourseDownloadFile(string name, string configFilePath, List<string> urls, Action<int, int> updateProgress)
            : base(name, configFilePath, urls)
        {
            _UpdateProgress = updateProgress;
        }

        /// <summary>
        /// 暂停：返回 true 表示正在进行的下载已暂停，false 表示没有在下载
        /// </summary>
        public bool Pause()
        {
            return StopDownload();
        }

        /// <summary>
        /// 停止（保留续传信息）
        /// </summary>
        public void Stop()
        {
            StopDownload();
        }

        protected override void OnPackages(int finished, int total)
        {
            _UpdateProgress?.Invoke(finished, total);
        }
    }
}
