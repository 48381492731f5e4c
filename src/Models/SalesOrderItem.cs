/*
 * Tracked entity for one line of a sales order, with product, package, price list, quantities,
 * prices and back-order details. The constructor and Update share copy, and Update copies only
 * when the inherited UpdateTracking accepts data.Updated. SalesOrder refers to the owning order,
 * whose key is SalesOrderId.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace RenreRix.Models
{
    public class SalesOrderItem : TrackedEntity
    {

        #region Properties
        public Guid Id { get; set; }
        public Guid SalesOrderId { get; set; }
        public SalesOrder SalesOrder { get; set; }
        public int RadiusLineNumber { get; set; }
        public int ClientLineNumber { get; set; }
        public Guid ProductId { get; set; }
        public Guid PackageId { get; set; }
        public decimal Quantity { get; set; }
        public Guid PriceListId { get; set; }
        public decimal Price { get; set; }
        public string RepNotes { get; set; }
        public string ProcessNotes { get; set; }
        public decimal? SubmittedQuantity { get; set; }
        public decimal? SubmittedPrice { get; set; }
        public DateTime? TxnDate { get; set; }
        public string Identifier { get; set; }
        public int? IsDeleted { get; set; }
        public decimal? PickedQuantity { get; set; }
        public decimal? BackOrderQty {get;set;}
        public string BackQtyResposeNote{ get; set; }
        public decimal? Total { get; set; }
        #endregion
        #region Constructors
        public SalesOrderItem()
        {
        }
        public SalesOrderItem(User user, int interfaceId, SalesOrderItemData data): base(user.LoginUserName, interfaceId)
        {
            // Id is a non-nullable Guid, so a missing data.Id leaves it at Guid.Empty.
            Id = data.Id ?? Id;
            copy(data);
        }
        #endregion
        #region Methods
        public void Update(SalesOrderItemData data, string userLogin)
        {

            // data.Updated must be set, because .Value on a null DateTime? throws
            // InvalidOperationException and nothing is copied.
            if (base.UpdateTracking(data.Updated.Value, (int)modType.api, userLogin))
            {

                copy(data);
            }
        }

        void copy(SalesOrderItemData data)
        {
            // ProcessNotes, PickedQuantity and Identifier are not taken from the data. The fields
            // listed here are overwritten, with a null BackOrderQty, Total or IsDeleted replaced
            // by 0.
            SalesOrderId = data.SalesOrderId;
            RadiusLineNumber = data.RadiusLineNumber;
            ClientLineNumber = data.ClientLineNumber;
            ProductId = data.ProductId;
            PackageId = data.PackageId;
            Quantity = data.Quantity;
            PriceListId = data.PriceListId;
            Price = data.Price;
            RepNotes = data.RepNotes;
            SubmittedQuantity = data.SubmittedQuantity;
            SubmittedPrice = data.SubmittedPrice;
            TxnDate = data.TxnDate;
            IsDeleted = data.IsDeleted ?? 0;
            BackOrderQty = data.BackOrderQty==null?0:data.BackOrderQty;
            BackQtyResposeNote = data.BackQtyResposeNote;
            Total = data.Total ?? 0;

        }
        #endregion
    }
}
