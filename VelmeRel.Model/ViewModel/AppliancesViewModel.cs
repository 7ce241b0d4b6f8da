/*
 * Holds the state of an appliance listing: the id/title pairs in AppliancesList, the current
 * keyword filter and CurAppliancesNo, and a Pager with one page of TbAppliance rows.
 */
using System.Collections.Generic;

namespace VelmeRel.Model.ViewModel
{
    public class AppliancesViewModel
    {
        public List<AppliancesModule> AppliancesList { get; set; }

        public string Keywords { get; set; }

        public int CurAppliancesNo { get; set; }

        public Pager<TbAppliance> CurPager { get; set; }
    }

    /// <summary>
    /// A minimal id/title pair with no link to TbAppliance beyond what the caller assigns.
    /// </summary>
    public class AppliancesModule
    {
        public int AppliancesID { get; set; }

        public string Title { get; set; }
    }
}
