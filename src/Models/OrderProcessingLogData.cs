/*
 * Data form of OrderProcessingLog. It copies the event fields plus ID, Identifier, Name and
 * TimeModified from the entity, and OrderProcessingLog.Update requires that TimeModified to be
 * non-null.
 */
using System;

namespace RenreRix.Models
{
    public class OrderProcessingLogData
    {
        public OrderProcessingLogData() { }
        public OrderProcessingLogData(OrderProcessingLog t)
        {
            ID = t.ID;
            Status = t.Status;
            EventCode = t.EventCode;
            EventTime = t.EventTime;
            Notes = t.Notes;
            Identifier = t.Identifier;
            Name = t.Name;
            TimeModified = t.TimeModified;
            // IsDeleted is still null here, so the fallback adds nothing and a null source flag
            // stays null.
            IsDeleted = t.IsDeleted ?? IsDeleted;
        }

        public Guid? ID { get; set; }
        public int? Status { get; set; }
        public string EventCode { get; set; }
        public string EventTime { get; set; }
        public string Identifier { get; set; }
        public string Name { get; set; }

        public string Notes { get; set; }
        public DateTime? TimeModified { get; set; }
        public int? IsDeleted { get; set; }

    }
}
