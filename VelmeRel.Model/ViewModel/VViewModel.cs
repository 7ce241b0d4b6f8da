/*
 * Holds the video being shown, a list of related videos and an IsVIP flag.
 */
using System.Collections.Generic;

namespace VelmeRel.Model.ViewModel
{
    public class VViewModel
    {
        public TbVideo CurVideo { get; set; }
        public List<TbVideo> RelatedVideos { get; set; }
        public bool IsVIP { get; set; }
    }
}
