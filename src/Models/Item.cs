using System;

namespace RenreRix.Models
{
    /// <summary>
    /// Master item fields on top of TrackedMasterEntity. Every numeric and flag field is nullable,
    /// and ItemData turns those nulls into 0.
    /// </summary>
    public class Item : TrackedMasterEntity
    {
        public string FullName { get; set; }
        public string Description { get; set; }
        public string PreferredVendor { get; set; }
        public Guid? PreferredVendorId { get; set; }
        public Guid? UnitOfMeasureId { get; set; }
        public string PartNumber { get; set; }
        public double? TaxRate { get; set; }
        public double? DiscountRate { get; set; }
        public double? DiscountRatePercent { get; set; }
        public string SalesTaxCode { get; set; }
        public string Type { get; set; }
        public bool? Taxable { get; set; }
        public Guid? ParentId { get; set; }
    }
}
