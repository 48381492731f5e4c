/*
 * Data form of PriceLevel, with flags as 0/1 integers and non-nullable timestamps. The
 * parameterless constructor fills the strings with empty text, the percentage with 0, ID with
 * Guid.Empty and TimeModified with DateTime.MinValue. As a result, a fresh object holds null only
 * in its two flags.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using RenreRix.Models;

namespace RenreRix.Models
{
    public class PriceLevelData
    {
        public PriceLevelData()
        {
            Name = "";
            PriceLevelType = "";
            PriceLevelFixedPercentage = 0;
            Currency = "";
            ID = default(Guid);
            TimeModified = default(DateTime);
        }
        public PriceLevelData(PriceLevel t)
        {
            Name = t.Name;
            PriceLevelType = t.PriceLevelType;
            PriceLevelFixedPercentage = t.PriceLevelFixedPercentage;
            Currency = t.Currency;
            ID = t.ID;
            // Null entity timestamps become DateTime.MinValue, since these properties cannot hold
            // null.
            TimeModified = t.TimeModified.HasValue ? t.TimeModified.Value : default(DateTime);
            TimeCreated = t.TimeCreated.HasValue ? t.TimeCreated.Value : default(DateTime);
            // Both flags map true to 1 and false or null to 0.
            IsDeleted = t.IsDeleted == true ? 1 : 0;
            IsActive = t.IsActive == true ? 1:0;
        }
        
        public string Name { get; set; }
        public string PriceLevelType { get; set; }
        public int? PriceLevelFixedPercentage { get; set; }
        public string Currency { get; set; }

        public Guid? ID { get; set; }
        public DateTime TimeModified { get; set; }
        public int? IsDeleted { get; set; }
        public int? IsActive { get; set; }
        public DateTime TimeCreated { get; set; }
    }
}
