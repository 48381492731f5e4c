/*
 * Flattens an ItemSite into a plain data object. Every field is copied one to one except the
 * deletion flag, which is turned from a boolean test into 0 or 1. The parameterless constructor
 * leaves every property null for callers that fill it property by property.
 */
using System;
using Newtonsoft.Json;
using RenreRix.Models;

namespace RenreRix.Models
{
    public class ItemSiteData
    {
        public ItemSiteData()
        {
        }

        /// <summary>
        /// Quantities and timestamps keep their null values, so a missing quantity stays null
        /// rather than becoming zero.
        /// </summary>
        public ItemSiteData(ItemSite t)
        {
            ID = t.ID;//ok
            InventorySiteId = t.InventorySiteId;//ok
            InventorySiteLocation = t.InventorySiteLocation;//ok
            ItemInventoryIdentifier = t.ItemInventoryIdentifier;//ok
            InventorySite = t.InventorySite;//ok
            ItemInventoryId = t.ItemInventoryId;
            QuantityOnHand = t.QuantityOnHand;
            QuantityOnPurchaseOrders = t.QuantityOnPurchaseOrders;
            QuantityOnSalesOrders = t.QuantityOnSalesOrders;
            QuantityOnPendingTransfers = t.QuantityOnPendingTransfers;
            QuantityRequiredByPendingBuildTxns = t.QuantityRequiredByPendingBuildTxns;
            QuantityToBeBuiltByPendingBuildTxns = t.QuantityToBeBuiltByPendingBuildTxns;
            ReorderLevel = t.ReorderLevel;    
            TimeCreated = t.TimeCreated;
            TimeModified = t.TimeModified;
            // Only a true flag yields 1. False yields 0, as would null if the source flag is
            // nullable, so IsDeleted is never null after this constructor.
            IsDeleted = t.IsDeleted == true ? 1 : 0;
        }

        public Guid? ID { get; set; }//ok
        public Guid? InventorySiteId { get; set; }//ok
        public string InventorySiteLocation { get; set; }//ok
        public string ItemInventoryIdentifier { get; set; }//ok
        public string InventorySite { get; set; }//ok
        public Guid? ItemInventoryId { get; set; }//ok
        public double? QuantityOnHand { get; set; }//ok
        public double? QuantityOnPurchaseOrders { get; set; }
        public double? QuantityOnSalesOrders { get; set; }//ok
        public double? QuantityOnPendingTransfers { get; set; }
        public double? QuantityRequiredByPendingBuildTxns { get; set; }
        public double? QuantityToBeBuiltByPendingBuildTxns { get; set; }
        public double? ReorderLevel { get; set; }//ok

        public DateTime? TimeCreated { get; set; }
        public DateTime? TimeModified { get; set; }
        public int? IsDeleted { get; set; }
    }
}
