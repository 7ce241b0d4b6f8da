/*
 * A flattened guide record that joins the record's fields with the account's RealName and Moblie;
 * Date and Time are kept separately, as in the consultant guide rows.
 */
using System;

namespace VelmeRel.Model.ViewModel
{
    public class GuideRecordInfo
    {
        public int ID { get; set; }

        public int AccountID { get; set; }

        public DateTime Date { get; set; }

        public string Time { get; set; }

        public string Note { get; set; }

        public DateTime SubmitTime { get; set; }

        public string IsChecked { get; set; }

        public string RealName { get; set; }

        public string Moblie { get; set; }
    }
}
