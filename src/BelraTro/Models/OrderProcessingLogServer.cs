/*
 * Holds the server-side shape of an order processing log: the same values as OrderProcessingLog
 * plus a string ID, but with string dates only, no tick fields and no SyncPending flag.
 */
namespace BelraTro.Models
{
    public class OrderProcessingLogServer
    {
        #region Properties
        public string ID { get; set; }
        public int Status { get; set; }
        public string EventCode { get; set; }
        public string EventTime { get; set; }
        public string Notes { get; set; }
        public string Identifier { get; set; }
        public string TimeModified { get; set; }
        public int IsDeleted { get; set; }
        #endregion

        /// <summary>
        /// default Constructor
        /// </summary>
        public OrderProcessingLogServer()
        {
            this.ID = "";
            // Defaults Status to Info (0), matching the local record.
            this.Status = (int)OrderProcessingLog.ProcessLogStatus.ProcessLogStatusInfo;
            this.EventCode = "";
            this.EventTime = "";
            this.Notes = "";
            this.Identifier = "";
            this.TimeModified = "";
            this.IsDeleted = 0;
        }
    }
}
