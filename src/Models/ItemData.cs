using System;

namespace RenreRix.Models
{
    /// <summary>
    /// Non-nullable mirror of Item for output. Flags become 0/1 ints and missing numbers become 0,
    /// so a reader cannot tell a real 0 from an absent value.
    /// </summary>
    public class ItemData
    {
        public Guid? ID { get; set; }
        public string Identifier { get; set; }
        public string Name { get; set; }
        public DateTime? TimeModified { get; set; }
        public int? IsDeleted { get; set; }
        public int IsActive { get; set; }
        public DateTime TimeCreated { get; set; }
        public string FullName { get; set; }
        public string Description { get; set; }
        public string PreferredVendor { get; set; }
        public Guid? PreferredVendorId { get; set; }
        public Guid? UnitOfMeasureId { get; set; }
        public string PartNumber { get; set; }
        public double TaxRate { get; set; }
        public double DiscountRate { get; set; }
        public double DiscountRatePercent { get; set; }
        public string SalesTaxCode { get; set; }
        public string Type { get; set; }
        public int Taxable { get; set; }
        public Guid? ParentId { get; set; }

        public ItemData()
        { }
        public ItemData(Item t)
        {
            ID = t.ID;
            Identifier = t.Identifier;
            Name = t.Name;
            TimeModified = t.TimeModified;
            IsDeleted = t.IsDeleted == true ? 1 : 0;
            IsActive = t.IsActive == true ? 1 : 0;
            // A missing TimeCreated becomes default(DateTime), the minimum date value, rather than
            // null.
            TimeCreated = t.TimeCreated.HasValue ? t.TimeCreated.Value : default(DateTime);
            FullName = t.FullName;
            Description = t.Description;
            PreferredVendor = t.PreferredVendor;
            PreferredVendorId = t.PreferredVendorId;
            UnitOfMeasureId = t.UnitOfMeasureId;
            PartNumber = t.PartNumber;
            // A null rate reads as 0, the same as a real 0% rate.
            TaxRate = t.TaxRate ?? 0;
            DiscountRate = t.DiscountRate ?? 0;
            DiscountRatePercent = t.DiscountRatePercent ?? 0;
            SalesTaxCode = t.SalesTaxCode;
            Type = t.Type;
            Taxable = t.Taxable == true ? 1 : 0;
            ParentId = t.ParentId;
        }
    }
}
