using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using VelmeRel.ClientTools.Util;

namespace VelmeRel.ClientTools.Extension
{
    /// <summary>
    /// 检查旧版本留下的康复软件目录
    /// </summary>
    public static class CheckOldRehabFolder
    {
        /// <summary>
        /// Rehab programs live in &lt;rehab folder&gt;\&lt;EName&gt;\&lt;part of EName after '-'&gt;.exe, e.g.
        /// Rehabilitation\DrSpeech-S41\S41.exe. A folder of that shape found one level up, in the
        /// download root where older clients put them, is moved into the rehab folder on a worker
        /// thread, unless the rehab folder already holds one of that name. Errors are ignored.
        /// </summary>
        public static void CheckAsync(string rehabilitationDownloadPath)
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                    string rehabPath = Path.GetFullPath(rehabilitationDownloadPath);
                    string oldPath = Path.GetDirectoryName(rehabPath);
                    if (oldPath == null || !Directory.Exists(oldPath))
                        return;

                    List<string> oldFolders = Directory.GetDirectories(oldPath)
                        .Where(d => IsRehabFolder(d) && !Directory.Exists(Path.Combine(rehabPath, Path.GetFileName(d))))
                        .ToList();
                    if (oldFolders.Count > 0)
                        FileHelper.FileMove(oldFolders, rehabPath);
                }
                catch
                {
                }
            });
        }

        private static bool IsRehabFolder(string dir)
        {
            string[] names = Path.GetFileName(dir).Split('-');
            return names.Length == 2 && names[1].Length > 0 && File.Exists(Path.Combine(dir, names[1] + ".exe"));
        }
    }
}
