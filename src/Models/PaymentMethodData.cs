/*
 * Data form of PaymentMethod, copying its inherited ID, Identifier, Name and TimeModified plus
 * PaymentMethodType.
 */
using System;

namespace RenreRix.Models
{
    public class PaymentMethodData
    {
        public Guid? ID { get; set; }
        public string Identifier { get; set; }
        public string Name { get; set; }        
        public DateTime? TimeModified { get; set; }
        public string PaymentMethodType { get; set; }
        public int? IsDeleted { get; set; }

        public PaymentMethodData()
        { }
        public PaymentMethodData(PaymentMethod t)
        {
            ID = t.ID;
            Identifier = t.Identifier;
            Name = t.Name;
            TimeModified = t.TimeModified;
            PaymentMethodType = t.PaymentMethodType;
            // The entity's boolean flag becomes 1 only when true, and false or null give 0.
            IsDeleted = t.IsDeleted == true ? 1 : 0;
        }
    }
}
