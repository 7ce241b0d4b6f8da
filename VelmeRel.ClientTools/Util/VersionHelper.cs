/*
 * Reads and writes the local version record, a TVersion kept as JSON in
 * ConstValue.VersionFileName, resolved against the current working directory. Writing shifts each
 * ASCII byte of the JSON up by 12 and reading shifts it back down, so both methods must use the
 * same offset. Both go through FileHelper's stream helpers and report failure as null or false
 * instead of throwing on bad JSON or a failed write.
 */
using Newtonsoft.Json;
using System.IO;
using System.Text;
using VelmeRel.ClientTools.Core;
using VelmeRel.ClientTools.Model;

namespace VelmeRel.ClientTools.Util
{
    /// <summary>
    /// 版本工具类
    /// </summary>
    public class VersionHelper
    {
        /// <summary>
        /// 获取本地版本信息
        /// </summary>
        /// <returns></returns>
        public static TVersion GetLoacalVersion()
        {
            if (!File.Exists(ConstValue.VersionFileName))
            {
                return null;
            }

            using (Stream stream = FileHelper.FileToStream(ConstValue.VersionFileName))
            {
                var bytes = FileHelper.StreamToBytes(stream);
                for (var i = 0; i < bytes.Length; i++)
                {
                    // Byte arithmetic wraps, e.g. a stored 5 becomes 249, undoing the +12 applied
                    // by UpdateLoacalVersion.
                    bytes[i] = (byte)(bytes[i] - 12);
                }

                var json = Encoding.ASCII.GetString(bytes);
                try
                {
                    return JsonConvert.DeserializeObject<TVersion>(json);
                }
                catch { }

                // Unparseable content gives null, the same result as a missing file.
                return null;
            }
        }

        /// <summary>
        /// 更新本地版本信息
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        public static bool UpdateLoacalVersion(TVersion version)
        {
            if (!File.Exists(ConstValue.VersionFileName))
            {
                // Dispose releases the handle that File.Create opens, so the write below can open
                // the file again.
                File.Create(ConstValue.VersionFileName).Dispose();
            }

            var json = JsonConvert.SerializeObject(version);
            var bytes = Encoding.ASCII.GetBytes(json);
            for (var i = 0; i < bytes.Length; i++)
            {
                // E.g. '{' (123) is stored as 135; ASCII encoding has already turned any non-ASCII
                // character into '?'.
                bytes[i] = (byte)(bytes[i] + 12);
            }

            using (Stream stream = FileHelper.BytesToStream(bytes))
            {
                try
                {
                    FileHelper.StreamToFile(stream, ConstValue.VersionFileName);
                    return true;
                }
                catch { }
                // A failed write gives false.
                return false;
            }
        }
    }
}
