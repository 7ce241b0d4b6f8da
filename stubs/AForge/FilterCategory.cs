// Stand-in for AForge.Video.DirectShow, which no package registry serves here: the DirectShow
// device category the client asks for.
using System;

namespace AForge.Video.DirectShow
{
    public static class FilterCategory
    {
        /// <summary>
        /// CLSID_VideoInputDeviceCategory.
        /// </summary>
        public static readonly Guid VideoInputDevice = new Guid(0x860BB310, 0x5D01, 0x11D0, 0xBD, 0x3B, 0x00, 0xA0, 0xC9, 0x11, 0xCE, 0x86);
    }
}
