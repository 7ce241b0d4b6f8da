/*
 * Sets up and runs the WinForms client. Main exits at once when a second copy is detected.
 * Otherwise it routes unhandled exceptions to a server upload and registers the shell command for
 * the "VelmeRel" key. It then opens either the login form or the main form. The static fields
 * carry the signed-in account, its balance, the token and the loaded settings for the rest of the
 * program.
 */
using VelmeRel.Client.Model;
using VelmeRel.Client.Util;
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using VelmeRel.Client.XForms;
using VelmeRel.Dto;
using Microsoft.Win32;

using VelmeRel.ClientTools.Extension;
namespace VelmeRel.Client
{
    static class Program
    {
        /// <summary>
        /// 用于判断当前账号是否属于合肥区域
        /// </summary>
        public static bool CurAccountBelongsToPelraVo = false;
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            //检测当前是否已经运行了一个程序。
            Process[] processes = ProcessHelper.GetProcessesByMyself();
            // When the helper reports more than one matching process, this launch returns without
            // showing anything.
            if (processes != null && processes.Count() > 1)
            {

                return;
            }

            // This must run before any control is created. CatchException sends UI-thread
            // exceptions to the ThreadException handler instead of the default error dialog.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            CheckOldRehabFolder.CheckAsync(CurSetting.RehabilitationDownloadPath);


            WriteReg();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Passing a "classic" argument starts at the login form. Any other arguments start the
            // main form with a null argument.
            Application.Run(args.Contains("classic") ? new Forms.LoginForm() : (Form)new XMainForm(null));
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            LogHelper.ExceptionUpload2Server(e.ExceptionObject.ToString());
        }

        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            LogHelper.ExceptionUpload2Server(e.Exception.ToString());
        }

        //写入注册表
        static void WriteReg()
        {
            RegistryKey HKCR = Registry.ClassesRoot;
            // Each missing key is created and each existing one is only opened. The command value
            // is written only when the command key itself is new, so a path stored earlier is
            // kept.
            RegistryKey CrmReg = HKCR.OpenSubKey("VelmeRel");
            if (CrmReg == null)
                CrmReg = HKCR.CreateSubKey("VelmeRel");

            RegistryKey DefaultIcon = CrmReg.OpenSubKey("DefaultIcon");
            if (DefaultIcon == null)
                DefaultIcon = CrmReg.CreateSubKey("DefaultIcon");

            RegistryKey Shell = CrmReg.OpenSubKey("shell");
            if (Shell == null)
                Shell = CrmReg.CreateSubKey("shell");

            RegistryKey Open = Shell.OpenSubKey("open");
            if (Open == null)
                Open = Shell.CreateSubKey("open");

            RegistryKey Command = Open.OpenSubKey("command");
            if (Command == null)
            {
                Command = Open.CreateSubKey("command");
                // Passing a null name sets the key's default value. The quotes keep an executable
                // path with spaces intact.
                Command.SetValue(null, "\"" + Application.ExecutablePath + "\"");
            }
            Command.Dispose();

            Open.Dispose();
            Shell.Dispose();
            DefaultIcon.Dispose();
            CrmReg.Dispose();
        }

        public static DtoOutAccount CurAccount = null;//当前账号
        /// <summary>
        /// 当前账号余额
        /// </summary>
        public static AccountBalance CurAccountBalance = null;

        public static string Token = null;//当前登录的tk
        public static Setting CurSetting = RecordHelper.GetSetting();
    }
}
