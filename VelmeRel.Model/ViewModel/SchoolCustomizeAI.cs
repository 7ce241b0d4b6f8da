/*
 * Holds the current customize item ID and a list of item strings for display.
 */
using System.Collections.Generic;

namespace VelmeRel.Model.ViewModel
{
    public class SchoolCustomizeAI
    {
        public int CurCustomizeItemID { get; set; }

        public List<string> CustomizeItemList { get; set; }
    }
}
