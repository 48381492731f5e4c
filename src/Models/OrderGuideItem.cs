/*
 * Tracked entity for one order-guide line, created from or updated by an OrderGuideItemData. Both
 * the constructor and Update go through the shared copy method, so both paths apply the same field
 * rules. Update copies only when the inherited UpdateTracking accepts data.Updated.
 */
using System;
namespace RenreRix.Models
{
    public class OrderGuideItem : TrackedEntity
    {
        public Guid? Id { get; set; }
        public Guid? SalesCallId { get; set; }
        public Guid? ProductId { get; set; }
        public Guid? PackageId { get; set; }
        public UnitOfMeasure UnitOfMeasure { get; set; }
        public int? Inventory { get; set; }
        public int? ReorderLevel { get; set; }
        public int? ReorderQuantity { get; set; }
        public string ClientData { get; set; }
        public int? IsDeleted { get; set; }
        public string Identifier { get; set; }



        public OrderGuideItem() { }
        public OrderGuideItem(User user, int interfaceId, OrderGuideItemData data): base(user.LoginUserName, interfaceId)
        {
            // Id is null at this point, so a missing data.Id leaves the item without one.
            Id = data.Id ?? Id;            
            copy(data);
        }
        public void Update(OrderGuideItemData data, string userLogin)
        {
            if (base.UpdateTracking(data.Updated, (int)modType.api, userLogin))
            {
                copy(data);
            }
        }
        void copy(OrderGuideItemData data)
        {

            // SalesCallId, ProductId and Identifier are always overwritten, even with null. The ??
            // fields below keep their old values when the input is null, and IsDeleted falls back
            // to 0.
            SalesCallId = data.SalesCallId;
            ProductId = data.ProductId;
            PackageId = data.PackageId ?? PackageId;
            Inventory = data.Inventory ?? Inventory;
            ReorderLevel = data.ReorderLevel ?? ReorderLevel;
            ReorderQuantity = data.ReorderQuantity ?? ReorderQuantity;
            ClientData = data.ClientData ?? ClientData;
            IsDeleted = data.IsDeleted ?? 0;            
            Identifier = data.Identifier;



        }
    }
}
