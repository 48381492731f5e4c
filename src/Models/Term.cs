using System;

namespace RenreRix.Models
{
    /// <summary>
    /// Payment term fields; every number is nullable, and TermData maps nulls to 0.
    /// </summary>
    public class Term : TrackedMasterEntity
    {
        public int? DayOfMonthDue { get; set; }
        public int? DiscountDayOfMonth { get; set; }
        public double? DiscountPercent { get; set; }
        public int? DueNextMonthDays { get; set; }
        public int? StdDiscountDays { get; set; }
        public int? StdDueDays { get; set; }
        public string Type { get; set; }
    }
}
