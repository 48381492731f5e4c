/*
 * Master entity recording one processing event with status, event code, event time and notes. The
 * constructor hands client, source and agent to TrackedMasterEntity and then copies the data.
 * Update repeats the same assignments, but only when UpdateTracking accepts the incoming
 * TimeModified.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RenreRix.Models
{
    public class OrderProcessingLog : TrackedMasterEntity
    {
        public OrderProcessingLog()
        { }
        public OrderProcessingLog(Guid client, int source, string agent, OrderProcessingLogData data): base(client, source, agent)
        {
            copy(data);
        }
        #region Properties
        public int? Status { get; set; }
        public string EventCode { get; set; }
        public string EventTime { get; set; }
        public string Notes { get; set; }
        public int? IsDeleted { get; set; }
        #endregion
        #region Methods

        void copy(OrderProcessingLogData data)
        {
            Status = data.Status;
            EventCode = data.EventCode;
            EventTime = data.EventTime;
            Notes = data.Notes;
            // A null IsDeleted keeps the current value, and on a new object that value is null.
            IsDeleted = data.IsDeleted ?? IsDeleted;
        }
        
        public void Update(OrderProcessingLogData data, string agent)
        {
            // TimeModified must be set, because .Value on a null DateTime? throws
            // InvalidOperationException before any field changes.
            if (base.UpdateTracking(data.TimeModified.Value, (int)ERPContext.UpdateSource.ClientApplication, agent))
            {
                Status = data.Status;
                EventCode = data.EventCode;
                EventTime = data.EventTime;
                Notes = data.Notes;
                IsDeleted = data.IsDeleted ?? IsDeleted;
            }
        }
        #endregion
    }
}
