using System;
using System.Diagnostics;
using System.IO;

namespace VelmeRel.Client.Util
{
    /// <summary>
    /// 加密狗驱动的检测与安装
    /// </summary>
    public static class DogDriverHelper
    {
        /// <summary>
        /// The driver counts as installed if the file exists under either Program Files folder.
        /// </summary>
        public static bool CheckDogDriverInstalled()
        {
            return File.Exists(@"C:\Program Files\Common Files\Aladdin Shared\HASP\haspvlib_105253.dll") ||
                   File.Exists(@"C:\Program Files (x86)\Common Files\Aladdin Shared\HASP\haspvlib_105253.dll");
        }

        /// <summary>
        /// Starts the driver installer; a missing installer throws here. onFinished, when given, is
        /// called once on a pool thread after the installer has exited.
        /// </summary>
        public static void StartInstallDogDriver(AsyncCallback onFinished)
        {
            Process installer = Process.Start("Activator\\haspdinst.exe", "-i");
            Action wait = installer.WaitForExit;
            wait.BeginInvoke(onFinished, null);
        }
    }
}
