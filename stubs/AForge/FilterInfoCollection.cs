// Stand-in for AForge.Video.DirectShow, which no package registry serves here. Instead of asking
// DirectShow it counts the video capture devices Linux lists under /sys/class/video4linux (a
// device that has several nodes is counted once, by its node of index 0).
using System;
using System.IO;

namespace AForge.Video.DirectShow
{
    public class FilterInfoCollection
    {
        private const string DeviceFolder = "/sys/class/video4linux";

        public FilterInfoCollection(Guid category)
        {
            if (category != FilterCategory.VideoInputDevice || !Directory.Exists(DeviceFolder))
            {
                return;
            }
            foreach (string node in Directory.GetDirectories(DeviceFolder, "video*"))
            {
                string index = Path.Combine(node, "index");
                if (!File.Exists(index) || File.ReadAllText(index).Trim() == "0")
                {
                    Count++;
                }
            }
        }

        public int Count { get; private set; }
    }
}
