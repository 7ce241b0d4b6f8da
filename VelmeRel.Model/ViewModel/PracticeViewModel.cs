/*
 * Holds four string-list filters, A to D, each with an int selection beside it, plus a keyword and
 * a Pager of TbVideo rows.
 */
using System.Collections.Generic;

namespace VelmeRel.Model.ViewModel
{
    public class PracticeViewModel
    {
        public List<string> AList { get; set; }

        public int AID { get; set; }

        public List<string> BList { get; set; }

        public int BID { get; set; }

        public List<string> CList { get; set; }

        public int CID { get; set; }

        public List<string> DList { get; set; }

        public int DID { get; set; }

        public string Keyword { get; set; }

        public Pager<TbVideo> CurPager { get; set; }
    }
}
