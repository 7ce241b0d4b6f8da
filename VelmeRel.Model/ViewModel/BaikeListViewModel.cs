/*
 * Holds the filter state of an article listing: function and obstacle choices with the current
 * selection of each, a keyword, one paged result set and two side lists of articles.
 */
using System.Collections.Generic;

namespace VelmeRel.Model.ViewModel
{
    public class BaikeListViewModel
    {
        public List<FunctionModule> FunctionList { get; set; }

        public int CurFunctionNo { get; set; }

        public List<ObstacleModule> ObstacleList { get; set; }

        public int CurObstacleNo { get; set; }

        public string Keywords { get; set; }

        public Pager<TbArticle> CurPager { get; set; }

        public List<TbArticle> HostBaikeList { get; set; }

        public List<TbArticle> RelatedBaikeList { get; set; }

        
    }

    /// <summary>
    /// An id/title pair for an obstacle filter option; FunctionModule below has the same shape.
    /// </summary>
    public class ObstacleModule
    {
        public int ObstacleID { get; set; }

        public string Title { get; set; }
    }

    public class FunctionModule
    {
        public int FunctionID { get; set; }

        public string Title { get; set; }
    }
}
