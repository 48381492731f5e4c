using System;

namespace RenreRix.Models
{
    /// <summary>
    /// Rate and status are nullable; TaxCodeData reports nulls as 0.
    /// </summary>
    public class TaxCode : TrackedMasterEntity
    {
        public double? Rate { get; set; }
        public int? TaxStatus { get; set; }
    }
}
