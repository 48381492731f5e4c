using System;

namespace RenreRix.Models
{
    /// <summary>
    /// Per-site stock figures for one item. It holds the site and item both as Guids and as
    /// strings, and every quantity is nullable.
    /// </summary>
    public class ItemSite : TrackedMasterEntity
    {
        public Guid? InventorySiteId { get; set; }
        public string InventorySiteLocation { get; set; }
        public string ItemInventoryIdentifier { get; set; }
        public string InventorySite { get; set; }
        public Guid? ItemInventoryId { get; set; }
        public double? QuantityOnHand { get; set; }
        public double? QuantityOnPurchaseOrders { get; set; }
        public double? QuantityOnSalesOrders { get; set; }
        public double? QuantityOnPendingTransfers { get; set; }
        public double? QuantityRequiredByPendingBuildTxns { get; set; }
        public double? QuantityToBeBuiltByPendingBuildTxns { get; set; }
        public double? ReorderLevel { get; set; }
    }
}
