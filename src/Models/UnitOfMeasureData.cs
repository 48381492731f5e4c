using System;

namespace RenreRix.Models
{
    public class UnitOfMeasureData
    {
        public Guid? ID { get; set; }
        public string Identifier { get; set; }
        public string Name { get; set; }
        public DateTime? TimeModified { get; set; }
        public int? IsDeleted { get; set; }
        public string UnitCount { get; set; }
        public string UnitCountCatalog { get; set; }
        public string UnitCountPurchage { get; set; }
        public string UnitCountShipping { get; set; }
        public string UnitCountPriceList { get; set; }
        public int PackUnit { get; set; }
        public string UOMSymbol { get; set; }
        public double SplitPrice { get; set; }
        public double SplitQty { get; set; }
        public string SplitSymbol { get; set; }
        public string Weight { get; set; }
        public string WeightUnit { get; set; }
        public string Conversion { get; set; }
        public string Formula { get; set; }

        public UnitOfMeasureData()
        { }
        public UnitOfMeasureData(UnitOfMeasure t)
        {
            ID = t.ID;
            Identifier = t.Identifier;
            Name = t.Name;
            TimeModified = t.TimeModified;
            IsDeleted = t.IsDeleted == true ? 1 : 0;
            UnitCount = t.UnitCount;
            UnitCountCatalog = t.UnitCountCatalog;
            UnitCountPurchage = t.UnitCountPurchage;
            UnitCountShipping = t.UnitCountShipping;
            UnitCountPriceList = t.UnitCountPriceList;
            PackUnit = t.PackUnit ?? 0;
            UOMSymbol = t.UOMSymbol;
            SplitPrice = t.SplitPrice ?? 0;
            SplitQty = t.SplitQty ?? 0;
            SplitSymbol = t.SplitSymbol;
            Weight = t.Weight;
            WeightUnit = t.WeightUnit;
            Conversion = t.Conversion;
            Formula = t.Formula;
        }
    }
}
