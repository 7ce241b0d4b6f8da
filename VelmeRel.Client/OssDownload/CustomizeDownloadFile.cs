using System;
using System.Collections.Generic;
using System.IO;
using VelmeRel.Client.XForms.Core;

namespace VelmeRel.Client.OssDownload
{
    /// <summary>
    /// 定制系统客户端下载：ClientUrl 的压缩包解压到定制目录，内含 &lt;EName&gt;\&lt;EName&gt;.exe。
    /// 进度回调与 RehabDownloadFile 相同。
    /// </summary>
    public class CustomizeDownloadFile
    {
        private readonly XCustomizeModel _Model;
        private readonly Action<float, long> _UpdateProgress;
        private RehabDownloadFile _DownloadFile;

        public CustomizeDownloadFile(XCustomizeModel model, Action<float, long> updateProgress)
        {
            _Model = model;
            _UpdateProgress = updateProgress;
        }

        /// <summary>
        /// Starts the download in the background unless it is already running; the folder is read
        /// from the current setting at this moment.
        /// </summary>
        public void StartDownload()
        {
            if (_DownloadFile != null && _DownloadFile.IsRunning)
                return;
            string configPath = Path.Combine(Program.CurSetting.CustomizeDownloadPath, _Model.EName + ".config");
            _DownloadFile = new RehabDownloadFile(_Model.EName, configPath, new List<string> { _Model.ClientUrl }, _UpdateProgress);
            _DownloadFile.Start();
        }
    }
}
