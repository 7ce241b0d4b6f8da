using System.IO;
using System.Net;

namespace VelmeRel.Client.Util
{
    /// <summary>
    /// 下载存放在阿里云OSS上的文件
    /// </summary>
    public static class DownloadHelper
    {
        /// <summary>
        /// Downloads the object at url to path and returns when the file is written, by a plain
        /// HTTP GET of its URL (the OSS SDK is not used). The file is written under path + ".part"
        /// and put in place only when whole, so a reader never finds a partial file. On failure no
        /// partial file is left and the exception reaches the caller.
        /// </summary>
        public static void DownloadFromAliYunOss(string url, string path)
        {
            string part = path + ".part";
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(url, part);
                }
                File.Delete(path);
                File.Move(part, path);
            }
            catch
            {
                if (File.Exists(part))
                    File.Delete(part);
                throw;
            }
        }
    }
}
