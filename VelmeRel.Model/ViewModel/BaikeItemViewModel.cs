/*
 * Groups the current TbArticle with two further article lists, held separately from it.
 */
using System.Collections.Generic;

namespace VelmeRel.Model.ViewModel
{
    public class BaikeItemViewModel
    {
        public TbArticle CurBaike { get; set; }

        public List<TbArticle> HostBaikeList { get; set; }

        public List<TbArticle> RelatedBaikeList { get; set; }
    }
}
