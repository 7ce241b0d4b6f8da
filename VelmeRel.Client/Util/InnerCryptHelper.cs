using VelmeRel.ClientTools.Util;

namespace VelmeRel.Client.Util
{
    /// <summary>
    /// 生成传给模块程序的启动令牌
    /// </summary>
    public static class InnerCryptHelper
    {
        /// <summary>
        /// DES-encrypts plainText with CryptHelper and its default IV. DES takes an 8-byte key, so
        /// the key is cut or padded to 8 characters.
        /// </summary>
        public static string Encrypt(string plainText, string key)
        {
            return CryptHelper.DESEncrypt(plainText, (key ?? string.Empty).PadRight(8, '0').Substring(0, 8));
        }
    }
}
