/*
 * Flat record of one entry: item and account IDs, a timestamp, free-text Details, and PID and Type
 * integers whose meanings are set by the code that stores them.
 */
using System;

namespace VelmeRel.Model.ViewModel
{
    public class RehabilitationVisitRecordEx
    {
        public int ID { get; set; }
        public int ItemID { get; set; }
        public int AccountID { get; set; }
        public DateTime RecordTime { get; set; }
        public string Details { get; set; }
        public int PID { get; set; }
        public int Type { get; set; }
    }
}
