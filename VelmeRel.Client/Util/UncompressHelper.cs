/*
 * Extracts the file entries of a zip archive into a folder, streaming each entry through
 * ZipInputStream and creating folders as needed. Entry paths are resolved against the extraction
 * folder, and any entry that would land outside it is skipped.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.IO;
using System.Windows.Forms;

namespace VelmeRel.Client.Util
{
    public class UncompressHelper
    {
        /// <summary>
        /// Same signature as UncompressFile, so it can hold a reference to it.
        /// </summary>
        public delegate bool DelegateUncompressFile(string extractPath, string zipPath, bool overrideExisting);

        public static bool UncompressFile(string extractPath, string zipPath, bool overrideExisting)
        {
            // The trailing separator makes the concatenation and prefix test below work: "C:\out"
            // becomes "C:\out\", so "a/b.txt" resolves to C:\out\a\b.txt while C:\outside fails
            // the test.
            if(!extractPath.EndsWith("\\"))
            {
                extractPath += "\\";
            }

            string extractFullPath = Path.GetFullPath(extractPath);

            using (var s = new ZipInputStream(File.OpenRead(zipPath)))
            {
                ZipEntry theEntry;
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    string directoryName = Path.GetDirectoryName(extractPath);
                    string fileName = Path.GetFileName(theEntry.Name);

                    if (!string.IsNullOrEmpty(directoryName) && !Directory.Exists(directoryName))
                    {
                        Directory.CreateDirectory(directoryName);
                    }

                    // Directory entries have no file name, and entries with zero compressed size
                    // are skipped, so empty files are not written.
                    if (!string.IsNullOrEmpty(fileName) && theEntry.CompressedSize != 0)
                    {
                        string entryFullPath = Path.GetFullPath(extractPath + theEntry.Name);
                        // An entry such as "../x.txt" resolves above the extraction folder and is
                        // skipped.
                        if (!entryFullPath.StartsWith(extractFullPath, StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }

                        directoryName = Path.GetDirectoryName(entryFullPath);
                        if (!Directory.Exists(directoryName))
                        {
                            Directory.CreateDirectory(directoryName);
                        }

                        // FileMode.Create replaces an existing file; the loop copies the current
                        // entry in 2048-byte chunks until Read returns 0.
                        using (FileStream streamWriter = File.Open(entryFullPath, FileMode.Create))
                        {
                            int size = 2048;
                            var data = new byte[2048];
                            while (true)
                            {
                                size = s.Read(data, 0, data.Length);
                                if (size > 0)
                                {
                                    streamWriter.Write(data, 0, size);
                                    continue;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            // Errors are not caught here, so they reach the caller as exceptions.
            return true;
        }
    }
}
