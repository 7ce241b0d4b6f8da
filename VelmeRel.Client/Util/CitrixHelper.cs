using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using Microsoft.Win32;

namespace VelmeRel.Client.Util
{
    /// <summary>
    /// 云讲台所需 Citrix Receiver 的检测与安装
    /// </summary>
    public static class CitrixHelper
    {
        private const string ReceiverUrl = "http://downloads.example/ClientSoftware/Driver/CitrixReceiver.exe";

        /// <summary>
        /// The receiver is what opens the .ica launch files, so it counts as installed when the .ica
        /// file type is registered.
        /// </summary>
        public static bool CheckCitrixInstalled()
        {
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(".ica"))
            {
                return key != null;
            }
        }

        /// <summary>
        /// Downloads the receiver installer and runs it on a pool thread; onFinished is called once
        /// when the installer has exited or the download or start failed.
        /// </summary>
        public static void StartInstallCitrixReceiver(AsyncCallback onFinished)
        {
            Action install = Install;
            install.BeginInvoke(onFinished, null);
        }

        private static void Install()
        {
            try
            {
                string path = Path.Combine(Program.CurSetting.DriverDownloadPath, Path.GetFileName(ReceiverUrl));
                using (WebClient webClient = new WebClient())
                {
                    webClient.DownloadFile(ReceiverUrl, path);
                }
                Process.Start(path, "/silent").WaitForExit();
            }
            catch (Exception ex)
            {
                LogHelper.Write(ex.ToString());
            }
        }
    }
}
