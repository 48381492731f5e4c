/*
 * Data form of SalesOrderItem. The mapping constructor copies each line field, including
 * ProcessNotes, PickedQuantity and Identifier, which SalesOrderItem.copy does not read back. It
 * reports TimeModified as Updated for SalesOrderItem.Update, where Updated must not be null.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace RenreRix.Models
{
    public class SalesOrderItemData
    {
        #region Constructors
        public SalesOrderItemData()
        { }

        public SalesOrderItemData(SalesOrderItem t)
        {

            Id = t.Id;
            SalesOrderId = t.SalesOrderId;
            RadiusLineNumber = t.RadiusLineNumber;
            ClientLineNumber = t.ClientLineNumber;
            ProductId = t.ProductId;
            PackageId = t.PackageId;
            Quantity = t.Quantity;
            PriceListId = t.PriceListId;
            Price = t.Price;
            RepNotes = t.RepNotes;
            ProcessNotes = t.ProcessNotes;
            SubmittedQuantity = t.SubmittedQuantity;
            SubmittedPrice = t.SubmittedPrice;
            TxnDate = t.TxnDate;
            Identifier = t.Identifier;
            Updated = t.TimeModified;
            IsDeleted = t.IsDeleted ?? 0;
            // Null PickedQuantity, BackOrderQty and Total are sent as 0, as is a null deletion
            // flag, so the output never holds null for these.
            PickedQuantity = t.PickedQuantity ?? 0;
            BackOrderQty = t.BackOrderQty == null ? 0 : t.BackOrderQty;
            BackQtyResposeNote = t.BackQtyResposeNote;
            Total = t.Total ?? 0;
        }
        #endregion
        #region Properties
        public Guid? Id { get; set; }
        /// <summary>
        /// [Required] only rejects null during DataAnnotations validation. On the non-nullable
        /// Guid, int and decimal properties it cannot fail, because an unset value is Guid.Empty or
        /// 0 rather than null.
        /// </summary>
        [Required]
        public Guid SalesOrderId { get; set; }
        [Required]
        public string RadiusOrderNumber { get; set; }
        [Required]
        public int RadiusLineNumber { get; set; }
        public int ClientLineNumber { get; set; }
        [Required]
        public Guid ProductId { get; set; }
        [Required]
        public Guid PackageId { get; set; }
        [Required]
        public decimal Quantity { get; set; }
        [Required]
        public Guid PriceListId { get; set; }
        [Required]
        public decimal Price { get; set; }
        public string RepNotes { get; set; }
        public string ProcessNotes { get; set; }
        public decimal? SubmittedQuantity { get; set; }
        public decimal? SubmittedPrice { get; set; }
        public DateTime? TxnDate { get; set; }
        public string Identifier { get; set; }
        /// <summary>
        /// Must be set before SalesOrderItem.Update, which reads Updated.Value.
        /// </summary>
        public DateTime? Updated { get; set; }
        public int? IsDeleted { get; set; }
        public decimal? PickedQuantity { get; set; }
        public decimal? BackOrderQty { get; set; }
        public string BackQtyResposeNote { get; set; }

        public decimal? Total { get; set; }
        #endregion
    }
}
