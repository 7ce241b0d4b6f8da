/*
 * Ends other running copies of this program belonging to the same Windows user, then shows and
 * raises the current process's main window. KillSameProcess picks processes with the current
 * process name, keeps those whose WMI-reported owner matches the current one and whose main module
 * is this assembly's file, and kills them, ignoring kill failures. GetProcessUserName gets that
 * owner by querying Win32_Process through WMI and calling its GetOwner method.
 */
using System.Management;
using System;
using System.Reflection;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace VelmeRel.ClientTools.Util
{
    /// <summary>
    /// 进程工具类
    /// </summary>
    internal static class ProcessHelper
    {
        /// <summary>
        /// Show command passed to ShowWindowAsync to display the window normally.
        /// </summary>
        private const int WS_SHOWNORMAL = 1;

        /// <summary>   
        /// 该函数设置由不同线程产生的窗口的显示状态
        /// </summary>
        /// <param name="hWnd">窗口句柄</param>   
        /// <param name="cmdShow">指定窗口如何显示。查看允许值，请查阅ShowWindow函数的说明部分</param>   
        /// <returns>如果函数原来可见，返回值为非零；如果函数原来被隐藏，返回值为零</returns>   
        [DllImport("User32.dll ")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

        /// <summary>   
        /// 设置窗体为活动窗体
        /// </summary>
        [DllImport("User32.dll ")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// 杀死所有相关进程
        /// </summary>
        public static void KillSameProcess()
        {
            Process currentPro = Process.GetCurrentProcess();
            Process[] runningPro = Process.GetProcessesByName(currentPro.ProcessName);

            foreach (var p in runningPro)
            {
                // The owner check spares same-named processes of other users; each check runs two
                // WMI queries.
                if (p.Id != currentPro.Id && GetProcessUserName(p.Id) == GetProcessUserName(currentPro.Id))
                {
                    // After each "/ " is replaced with "\ ", the assembly location must equal the
                    // other process's main module path exactly, including case.
                    if (Assembly.GetExecutingAssembly().Location.Replace("/ ", @"\ ") == p.MainModule.FileName)
                    {
                        try
                        {
                            // Kill failures are ignored so the remaining processes are still
                            // handled.
                            p.Kill();
                        }
                        catch { }
                    }
                }
            }
            // MainWindowHandle is zero when the current process has no main window.
            ShowWindowAsync(currentPro.MainWindowHandle, WS_SHOWNORMAL);//显示
            SetForegroundWindow(currentPro.MainWindowHandle);//当到最前端
        }

        /// <summary>
        ///  获取进程用户
        /// </summary>
        /// <param name="pid"></param>
        /// <returns></returns>
        public static string GetProcessUserName(int pid)
        {
            var searcher = new ManagementObjectSearcher(new SelectQuery("Select * from Win32_Process WHERE processID=" + pid.ToString()));
            try
            {
                foreach (ManagementObject mo in searcher.Get())
                {
                    var outPrama = mo.GetMethodParameters("GetOwner");
                    var invokeParm = mo.InvokeMethod("GetOwner", outPrama, null);
                    // Returns the User output of GetOwner for the first matching row.
                    return invokeParm["User"].ToString();
                }
            }
            catch
            {
                // Any WMI failure yields "SYSTEM"; when no process matches the ID the method
                // returns null.
                return "SYSTEM";
            }
            return null;
        }
    }
}
