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
        /// HTTP GET of its URL (the OSS SDK is not used). On failure no partial file is left and
        /// the exception reaches the caller.
        /// </summary>
        public static void DownloadFromAliYunOss(string url, string path)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(url, path);
                }
            }
            catch
            {
                if (File.Exists(path))
                    File.Delete(path);
                throw;
            }
        }
    }
}
