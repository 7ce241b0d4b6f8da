using Microsoft.Win32;

namespace VelmeRel.Client.Util
{
    public class RegisterHelper
    {
        public static bool CheckRegistredOcxOrDll(string clsid)
        {
            var subKey = Registry.ClassesRoot.OpenSubKey(clsid);
            return subKey != null;
        }
    }
}
