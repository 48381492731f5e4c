/*
 * Holds a flat item record in which the constructor sets every string property to an empty string
 * and every numeric property to zero. Nothing is null unless a caller later assigns null. Unlike
 * the GenericItem models beside it, it has no field registry and no name-based accessors, so its
 * values are read and written only through its properties.
 */
using BelraTro.Models;
using Microsoft.AspNetCore.Mvc;
using System.Security.Claims;
using System;


namespace BelraTro.Models
{
    public class ItemServer
    {
        public ItemServer()
        {
            ID = "";
            Name = "";
            Description = "";
            UnitOfMeasureId = "";
            Identifier = "";
            PreferredVendor = "";
            PreferredVendorId = "";
            TimeModified = "";
            PartNumber = "";
            FullName = "";
            SalesTaxCode = "";
            IsDeleted = 0;
            DiscountRate = 0;
            DiscountRatePercent = 0;
            TaxRate = 0;
            Taxable = 0;
            Type = "";
            IsActive = 0;
            // TimeCreated is the only DateTime property here, and it gets the current UTC time at
            // construction, while TimeModified stays a string like the rest.
            TimeCreated = System.DateTime.UtcNow;
            ParentId = "";
        }
        public string Description { get; set; }
        public double DiscountRate { get; set; }
        public double DiscountRatePercent { get; set; }
        public string ID { get; set; }
        public string Identifier { get; set; }
        public string UnitOfMeasureId { get; set; }
        public int IsDeleted { get; set; }
        public string Type { get; set; }
        public string PartNumber { get; set; }
        public string FullName { get; set; }
        public string PreferredVendor { get; set; }
        public string PreferredVendorId { get; set; }
        public string SalesTaxCode { get; set; }
        public double TaxRate { get; set; }
        public int Taxable { get; set; }
        public string TimeModified { get; set; }
        public string Name { get; set; }
        public int IsActive { get; set; }
        public DateTime TimeCreated { get; set; }
        public string ParentId { get; set; }
    }
}
