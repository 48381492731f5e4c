/*
 * Data form of OrderGuideItem. The mapping constructor copies each field and reports TimeModified
 * as Updated, which OrderGuideItem.Update passes to UpdateTracking. UnitOfMeasure on the entity
 * has no counterpart here.
 */
using System;
namespace RenreRix.Models
{
    public class OrderGuideItemData
    {
        public Guid? Id { get; set; }
        public Guid? SalesCallId { get; set; }
        public Guid? ProductId{ get; set; }
        public Guid? PackageId { get; set; }
        public int? Inventory { get; set; }
        public int? ReorderLevel { get; set; }
        public int? ReorderQuantity { get; set; }
        public string ClientData { get; set; }
        public string Identifier { get; set; }
        public int? IsDeleted { get; set; }


        public DateTime? Updated { get; set; }

        public OrderGuideItemData() { }
        public OrderGuideItemData(OrderGuideItem item)
        {
            Id = item.Id;
            SalesCallId = item.SalesCallId;
            ProductId = item.ProductId;
            PackageId = item.PackageId;
            // A null deletion flag is sent as 0, matching the default OrderGuideItem.copy applies
            // on the way in.
            IsDeleted = item.IsDeleted ?? 0;
            Inventory = item.Inventory;
            ReorderLevel = item.ReorderLevel;
            ReorderQuantity = item.ReorderQuantity;
            ClientData = item.ClientData;
            Identifier = item.Identifier;
            Updated = item.TimeModified;
        }
    }
}
