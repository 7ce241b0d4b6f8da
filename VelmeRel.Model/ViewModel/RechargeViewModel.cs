/*
 * Bundles two paged lists for a recharge view: TbInfo rows, whose CardMeoey amount and both dates
 * are plain strings, and TbRechargeCard entries.
 */
namespace VelmeRel.Model.ViewModel
{
    public class RechargeViewModel
    {
        public Pager<TbInfo> TbInfoList { get; set; }
        public Pager<TbRechargeCard> CurPager { get; set; }
    }

    public class TbInfo
    {
        public string CardMeoey { get; set; }
        public string CreateTime { get; set; }
        public string DeadLine { get; set; }
    }
}
