/*
 * Data form of ShippingMethod. It copies ID, Identifier and Name, reports TimeModified as Updated,
 * and turns both boolean flags into 1 for true and 0 otherwise, including null.
 */
using System;

namespace RenreRix.Models
{
    public class ShippingMethodData
    {
        public Guid? ID { get; set; }
        public string Identifier { get; set; }
        public string Name { get; set; }
        public DateTime? Updated { get; set; }
        public int? IsDeleted { get; set; }
        public int? IsActive { get; set; }

        public ShippingMethodData()
        { }
        public ShippingMethodData(ShippingMethod t)
        {
            ID = t.ID;
            Identifier = t.Identifier;
            Name = t.Name;
            Updated = t.TimeModified;
            IsDeleted = t.IsDeleted == true ? 1 : 0;
            IsActive = t.IsActive == true ? 1 : 0;
        }
    }
}
