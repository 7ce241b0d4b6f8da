using System;
using System.IO;
using System.Reflection;
using VelmeRel.ClientTools.Util;
using VelmeRel.Dto.Client;

namespace VelmeRel.Client.Util
{
    /// <summary>
    /// 日志：本地日志文件和上传到服务器的异常
    /// </summary>
    public static class LogHelper
    {
        private static readonly object _Lock = new object();

        /// <summary>
        /// Appends one time-stamped line to ClientLog.txt beside the program, as
        /// FileHelper.WriteLog does. A failure to write is ignored: the callers log from catch
        /// blocks.
        /// </summary>
        public static void Write(string message)
        {
            try
            {
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ClientLog.txt");
                lock (_Lock)
                {
                    File.AppendAllText(path, $"{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}：{message}\r\n");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the exception to the local log and posts it to the server as a ClientException.
        /// Runs synchronously, since it is called from the unhandled-exception handlers.
        /// </summary>
        public static void ExceptionUpload2Server(string detail)
        {
            Write(detail);
            ClientException exp = new ClientException
            {
                UserId = Program.CurAccount == null ? 0 : Program.CurAccount.Id,
                Version = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                OS = Environment.OSVersion.ToString(),
                ExpDetail = detail,
                SubmitTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
            };
            WebHelper.Post("http://api.rehab-portal.example/client/exception", exp);
        }
    }
}
