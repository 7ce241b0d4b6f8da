/*
 * Reports whether a key with the given name exists under HKEY_CLASSES_ROOT, closing it again.
 */
using Microsoft.Win32;

namespace VelmeRel.Client.Util
{
    public class RegisterHelper
    {
        public static bool CheckRegistredOcxOrDll(string clsid)
        {
            using (var subKey = Registry.ClassesRoot.OpenSubKey(clsid))
            {
                return subKey != null;
            }
        }
    }
}
