/*
 * Turns a string into Base64 text by DES encryption, and Base64 text back into the string, using a
 * key and IV given as ASCII strings that default to the class constants. DES needs an 8-byte key
 * and IV, so both strings must be 8 ASCII characters long.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace VelmeRel.ClientTools.Util
{
    /// <summary>
    /// DES加密算法
    /// </summary>
    public class CryptHelper
    {
        private const string DesKey = "CHANGEME";
        private const string DesIV = "CHANGEIV";

        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="data"></param>
        /// <param name="key"></param>
        /// <param name="iv"></param>
        /// <returns></returns>
        public static string DESEncrypt(string data, string key = DesKey, string iv = DesIV)
        {
            Byte[] byKey = System.Text.ASCIIEncoding.ASCII.GetBytes(key);
            Byte[] byIV = System.Text.ASCIIEncoding.ASCII.GetBytes(iv);
            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();

            MemoryStream ms = new MemoryStream();
            CryptoStream cst = new CryptoStream(ms, cryptoProvider.CreateEncryptor(byKey, byIV), CryptoStreamMode.Write);
            StreamWriter sw = new StreamWriter(cst);
            sw.Write(data);
            sw.Flush();
            // FlushFinalBlock writes the padded last block into ms; without it the trailing
            // partial block would be missing from the output.
            cst.FlushFinalBlock();
            sw.Flush();
            // GetBuffer can be longer than the data written, so only the first ms.Length bytes are
            // encoded.
            return Convert.ToBase64String(ms.GetBuffer(), 0, (int)ms.Length);
        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="data"></param>
        /// <param name="key"></param>
        /// <param name="iv"></param>
        /// <returns></returns>
        public static string DESDecrypt(string data, string key = DesKey, string iv = DesIV)
        {
            Byte[] byKey = System.Text.ASCIIEncoding.ASCII.GetBytes(key);
            Byte[] byIV = System.Text.ASCIIEncoding.ASCII.GetBytes(iv);
            byte[] byEnc;

            try
            {
                // Input that is not valid Base64 gives null instead of an exception.
                byEnc = Convert.FromBase64String(data);
            }
            catch
            {
                return null;
            }
            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
            MemoryStream ms = new MemoryStream(byEnc);
            CryptoStream cst = new CryptoStream(ms, cryptoProvider.CreateDecryptor(byKey, byIV), CryptoStreamMode.Read);
            StreamReader sr = new StreamReader(cst);
            // Reads the whole decrypted text at once; a wrong key or corrupted data can throw
            // here.
            return sr.ReadToEnd();
        }
    }
}
