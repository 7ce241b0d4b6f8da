/*
 * Describes orderable modules: each OrderItem has a pay method and a price list keyed by Duration
 * strings. OrderViewModel marks the current module and carries a card-point balance. JsOrder holds
 * a chosen module and duration as two lowercase string fields.
 */
using System.Collections.Generic;

namespace VelmeRel.Model.ViewModel
{
    public class OrderViewModel
    {
        public List<OrderItem> OrderItemList { get; set; }

        public string CurModuleID { get; set; }

        /// <summary>
        /// YunCardPoints is a decimal, while Price.UnitPrice is an int, so comparing them widens
        /// the int.
        /// </summary>
        public decimal YunCardPoints { get; set; }
    }

    public class OrderItem
    {
        public string ModuleID { get; set; }

        public string Name { get; set; }

        public string PayMethod { get; set; }

        public List<Price> PriceList { get; set; }
    }

    public class Price
    {
        public string Duration { get; set; }

        public int UnitPrice { get; set; }
    }

    /// <summary>
    /// moduleid and duration are strings like OrderItem.ModuleID and Price.Duration, so they can be
    /// matched against those values without conversion.
    /// </summary>
    public class JsOrder
    {
        public string moduleid { get; set; }

        public string duration { get; set; }
    }
}
