/*
 * Static file utilities: moving data between streams, byte arrays and files, listing and
 * extracting ZIP archives with SharpZipLib, moving files or directories into a folder, and
 * appending timestamped lines to a log beside the application. The stream helpers size a single
 * read by the stream's Length and then seek back to the start, so they need a seekable stream
 * positioned at its start and leave it ready to read again. UncompressFile has the same signature
 * as DelegateUncompressFile, so it can be called through that delegate.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace VelmeRel.ClientTools.Util
{
    /// <summary>
    /// 文件操作双亲
    /// </summary>
    public class FileHelper
    {
        /// <summary>
        /// 解压ZIP，异步委托
        /// </summary>
        /// <param name="extractPath">解压文件目录</param>
        /// <param name="zipPath">ZIP文件路径</param>
        /// <param name="overrideExisting">覆盖已存在文件</param>
        /// <returns></returns>
        public delegate bool DelegateUncompressFile(string extractPath, string zipPath, bool overrideExisting);

        #region 文件流

        /// <summary>
        /// Reads Length bytes from the current position, then rewinds to 0 so the caller can read
        /// the same stream again.
        /// </summary>
        public static byte[] StreamToBytes(Stream stream)
        {
            byte[] bytes = new byte[stream.Length];
            stream.Read(bytes, 0, bytes.Length);

            stream.Seek(0, SeekOrigin.Begin);
            return bytes;
        }

        public static Stream BytesToStream(byte[] bytes)
        {
            Stream stream = new MemoryStream(bytes);
            return stream;
        }

        /// <summary>
        /// Writes the whole stream to fileName, creating or truncating the file, and leaves the
        /// stream rewound to 0.
        /// </summary>
        public static void StreamToFile(Stream stream, string fileName)
        {
            byte[] bytes = new byte[stream.Length];
            stream.Read(bytes, 0, bytes.Length);

            stream.Seek(0, SeekOrigin.Begin);
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                BinaryWriter bw = new BinaryWriter(fs);
                bw.Write(bytes);
                bw.Close();
            }
        }

        /// <summary>
        /// Copies the file into a MemoryStream, so the file handle is released when the using block
        /// ends and the caller owns the returned stream; FileShare.Read lets other readers open the
        /// file meanwhile.
        /// </summary>
        public static Stream FileToStream(string fileName)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                byte[] bytes = new byte[fs.Length];
                fs.Read(bytes, 0, bytes.Length);
                Stream stream = new MemoryStream(bytes);
                return stream;
            }
        }

        public static List<string> GetZipContents(string zipPath)
        {
            List<string> result = new List<string>();

            // 提取压缩文件
            using (ICSharpCode.SharpZipLib.Zip.ZipFile zip = new ICSharpCode.SharpZipLib.Zip.ZipFile(zipPath))
            {
                foreach (ICSharpCode.SharpZipLib.Zip.ZipEntry entry in zip)
                {
                    // Each entry's ToString() is stored in lower case, in archive order.
                    result.Add(entry.ToString().ToLower());
                }
            }

            return result;
        }

        /// <summary>
        /// 解压ZIP
        /// </summary>
        /// <param name="extractPath">解压文件目录</param>
        /// <param name="zipPath">ZIP文件路径</param>
        /// <param name="overrideExisting">覆盖已存在文件</param>
        /// <returns></returns>
        public static bool UncompressFile(string extractPath, string zipPath, bool overrideExisting)
        {
            // 规范地址
            if (!extractPath.EndsWith("\\"))
            {
                // The trailing backslash makes the basePath prefix test below match whole folder
                // names only, e.g. C:\out\ is not a prefix of C:\out2\a.txt.
                extractPath = extractPath + "\\";
            }

            string basePath = Path.GetFullPath(extractPath);

            // 提取压缩文件
            using (var stream = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(File.OpenRead(zipPath)))
            {
                ICSharpCode.SharpZipLib.Zip.ZipEntry entry;
                while ((entry = stream.GetNextEntry()) != null)
                {
                    // GetDirectoryName of a path ending in a backslash returns that path without
                    // it, e.g. C:\out\ gives C:\out, so this creates the extraction folder itself.
                    string targetdir = Path.GetDirectoryName(extractPath);
                    string entryname = Path.GetFileName(entry.Name);

                    if (!string.IsNullOrEmpty(targetdir) && !Directory.Exists(targetdir))
                        Directory.CreateDirectory(targetdir);

                    // Directory entries (no file name) and entries with zero compressed size are
                    // skipped, so empty files are not written.
                    if (!string.IsNullOrEmpty(entryname) && entry.CompressedSize != 0)
                    {
                        string targetPath = Path.GetFullPath(extractPath + entry.Name);
                        // Entries whose resolved path lands outside the extraction folder, e.g. a
                        // name containing ..\, are skipped.
                        if (!targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }

                        targetdir = Path.GetDirectoryName(targetPath);
                        if (!Directory.Exists(targetdir))
                        {
                            Directory.CreateDirectory(targetdir);
                        }

                        // Copies the entry in 2048-byte chunks; ZipInputStream.Read returns 0 at
                        // the end of the current entry.
                        using (var writer = File.Open(targetPath, FileMode.Create))
                        {
                            int size = 2048;
                            byte[] data = new byte[2048];
                            while ((size = stream.Read(data, 0, data.Length)) > 0)
                            {
                                writer.Write(data, 0, size);
                            }
                        }
                    }
                }
            }

            // True whenever no exception is thrown; errors such as a missing ZIP file reach the
            // caller.
            return true;
        }

        #endregion

        #region 移动文件

        /// <summary>
        /// 移动文件和目录
        /// </summary>
        /// <param name="srcPathList">文件路径集合</param>
        /// <param name="desFolder">移动目录路径</param>
        public static bool FileMove(List<string> srcPathList, string desFolder)
        {
            // Any exception, e.g. a name clash in desFolder, stops the loop and returns false;
            // items already moved stay moved.
            try
            {
                // 目标文件目录不存在则创建
                if (!Directory.Exists(desFolder))
                {
                    Directory.CreateDirectory(desFolder);
                }

                srcPathList.ForEach(p =>
                {
                    if (File.Exists(p))
                    {
                        // Each item keeps its own name inside desFolder; paths that are neither a
                        // file nor a directory are skipped.
                        File.Move(p, Path.Combine(desFolder, Path.GetFileName(p)));
                    }
                    else
                    if (Directory.Exists(p))
                    {
                        Directory.Move(p, Path.Combine(desFolder, Path.GetFileName(p)));
                    }
                });
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        public static bool FileMove(string srcPath, string desFolder)
        {
            // Wraps a single path so it follows the same rules as the list overload.
            return FileMove(new List<string> { srcPath }, desFolder);
        }

        #endregion

        #region 日志

        public static void WriteLog(string msg)
        {
            // Appends to UncompressLog.txt in the application base directory, creating the file if
            // needed.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UncompressLog.txt");
            msg = $"{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")}：{msg}\r\n";
            File.AppendAllText(path, msg);
            return;
        }

        #endregion
    }
}
