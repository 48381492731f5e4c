using System;

namespace RenreRix.Models
{
    /// <summary>
    /// Unit counts, weight and conversion are kept as strings, while pack size and split figures
    /// are numeric and nullable.
    /// </summary>
    public class UnitOfMeasure : TrackedMasterEntity
    {
        public string UnitCount { get; set; }
        public string UnitCountCatalog { get; set; }
        public string UnitCountPurchage { get; set; }
        public string UnitCountShipping { get; set; }
        public string UnitCountPriceList { get; set; }
        public int? PackUnit { get; set; }
        public string UOMSymbol { get; set; }
        public double? SplitPrice { get; set; }
        public double? SplitQty { get; set; }
        public string SplitSymbol { get; set; }
        public string Weight { get; set; }
        public string WeightUnit { get; set; }
        public string Conversion { get; set; }
        public string Formula { get; set; }
    }
}
