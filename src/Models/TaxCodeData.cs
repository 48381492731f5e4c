using System;

namespace RenreRix.Models
{
    public class TaxCodeData
    {
        public Guid? ID { get; set; }
        public string Identifier { get; set; }
        public string Name { get; set; }
        public DateTime? TimeModified { get; set; }
        public int? IsDeleted { get; set; }
        public double Rate { get; set; }
        public int TaxStatus { get; set; }

        public TaxCodeData()
        { }
        /// <summary>
        /// A null Rate or TaxStatus reads as 0, and IsDeleted is 1 only when true.
        /// </summary>
        public TaxCodeData(TaxCode t)
        {
            ID = t.ID;
            Identifier = t.Identifier;
            Name = t.Name;
            TimeModified = t.TimeModified;
            IsDeleted = t.IsDeleted == true ? 1 : 0;
            Rate = t.Rate ?? 0;
            TaxStatus = t.TaxStatus ?? 0;
        }
    }
}
