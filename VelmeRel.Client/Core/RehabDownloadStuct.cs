/*
 * Pairs a RehabItem with its RehabItemType in one settable record with no logic.
 */
using VelmeRel.Client.Controls;

namespace VelmeRel.Client.Core
{
    public class RehabDownloadStuct
    {
        public RehabItem RehabItem { get; set; }

        public RehabItemType RehabItemType { get; set; }
    }
}
