/*
 * Wraps a single Pager of TbArticle rows.
 */
namespace VelmeRel.Model.ViewModel
{
    public class NewsListViewModel
    {
        public Pager<TbArticle> CurPager { get; set; }
    }
}
