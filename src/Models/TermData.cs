using System;

namespace RenreRix.Models
{
    public class TermData
    {
        public Guid? ID { get; set; }
        public string Identifier { get; set; }
        public string Name { get; set; }
        public DateTime? TimeModified { get; set; }
        public int? IsDeleted { get; set; }
        public int DayOfMonthDue { get; set; }
        public int DiscountDayOfMonth { get; set; }
        public double DiscountPercent { get; set; }
        public int DueNextMonthDays { get; set; }
        public int StdDiscountDays { get; set; }
        public int StdDueDays { get; set; }
        public string Type { get; set; }

        public TermData()
        { }
        /// <summary>
        /// Day counts and the discount become 0 when null, so 0 days and an absent value look
        /// alike. IsDeleted is 1 only when true.
        /// </summary>
        public TermData(Term t)
        {
            ID = t.ID;
            Identifier = t.Identifier;
            Name = t.Name;
            TimeModified = t.TimeModified;
            IsDeleted = t.IsDeleted == true ? 1 : 0;
            DayOfMonthDue = t.DayOfMonthDue ?? 0;
            DiscountDayOfMonth = t.DiscountDayOfMonth ?? 0;
            DiscountPercent = t.DiscountPercent ?? 0;
            DueNextMonthDays = t.DueNextMonthDays ?? 0;
            StdDiscountDays = t.StdDiscountDays ?? 0;
            StdDueDays = t.StdDueDays ?? 0;
            Type = t.Type;
        }
    }
}
