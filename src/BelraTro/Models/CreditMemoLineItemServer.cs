/*
 * Carries a credit memo line in a flat server-side shape: plain properties with an ID and no
 * named-field access. Dates exist only as strings here. The long date columns exist only on
 * CreditMemoLineItem, where ConvertDates fills them.
 */
namespace BelraTro.Models
{
    public class CreditMemoLineItemServer
    {
        public string ID { get; set; }        
        public string CreditMemoId { get; set; } 
        public string ProductId { get; set; }
        public string? PackageId { get; set; }
        public double ItemQuantity { get; set; }
        public double ItemRate { get; set; }
        public double ItemAmount { get; set; }
        public double Price { get; set; }
        public string? PriceListId { get; set; }       
        public string? TxnDate { get; set; }
        public int Status { get; set; }
        public string Identifier { get; set; }
        public int SyncPending { get; set; }
        public int IsDeleted { get; set; }
        public string TimeModified { get; set; }
        public string CreditMemoNotes { get; set; }

        /// <summary>
        /// Identifier and SyncPending are not assigned here, so they start as null and 0 by
        /// default. Every other property starts empty or zero.
        /// </summary>
        public CreditMemoLineItemServer()
        {
            ID = string.Empty;            
            CreditMemoId = string.Empty;
            PackageId = string.Empty;
            ProductId = string.Empty;
            ItemQuantity = 0;
            ItemRate = 0;
            ItemAmount = 0;
            Price = 0;
            PriceListId = string.Empty;            
            TxnDate = string.Empty;
            Status = 0;
            CreditMemoNotes = string.Empty;
            IsDeleted = 0;
            TimeModified = string.Empty;
        }
    }
}
