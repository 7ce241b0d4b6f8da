/*
 * A flat row describing one charge: module, decimal Charge, remaining points, a description and a
 * time. It has no validation or defaults.
 */
namespace VelmeRel.Model.ViewModel
{
    using System;

    public class ConsumptionRecordViewModel
    {
        public long RowNum { get; set; }

        public int ID { get; set; }

        public string ModuleID { get; set; }

        public string ModuleName { get; set; }

        public decimal Charge { get; set; }

        /// <summary>
        /// A decimal holds exact point values, with no binary rounding.
        /// </summary>
        public decimal YunCardRemianingPoints { get; set; }

        public string ActionDescription { get; set; }

        public DateTime SubmitTime { get; set; }
    }
}
