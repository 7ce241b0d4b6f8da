using System;
using System.Runtime.InteropServices;

namespace VelmeRel.Client.Core
{
    /// <summary>
    /// WM_COPYDATA 传递的数据（Win32 COPYDATASTRUCT），lpData 为 ANSI 字符串
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DataStruct
    {
        public IntPtr dwData;
        public int cbData;
        [MarshalAs(UnmanagedType.LPStr)]
        public string lpData;
    }
}
