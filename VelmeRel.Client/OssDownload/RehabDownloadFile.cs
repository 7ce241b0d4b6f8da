using System;
using System.Collections.Generic;

namespace VelmeRel.Client.OssDownload
{
    /// <summary>
    /// 康复软件下载：进度 0..1 和速度（字节/秒），进度为 1 即安装完成。
    /// The packages unpack into the rehabilitation folder and carry &lt;EName&gt;\&lt;name&gt;.exe.
    /// </summary>
    public class RehabDownloadFile : PackageDownloadFile
    {
        private readonly Action<float, long> _UpdateProgress;

        public RehabDownloadFile(string name, string configFilePath, List<string> urls, Action<float, long> updateProgress)
            : base(name, configFilePath, urls)
        {
            _UpdateProgress = updateProgress;
        }

        /// <summary>
        /// 停止（暂停），保留续传信息
        /// </summary>
        public void Stop()
        {
            StopDownload();
        }

        protected override void OnPackages(int finished, int total)
        {
            _UpdateProgress?.Invoke(finished == total ? 1f : (float)finished / total, 0);
        }

        protected override void OnBytes(int finished, int total, float fraction, long speed)
        {
            // Exactly 1 is kept for the end, after the last package is unpacked.
            _UpdateProgress?.Invoke(Math.Min((finished + fraction) / total, 0.99f), speed);
        }
    }
}
