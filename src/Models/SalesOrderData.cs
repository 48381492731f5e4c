/*
 * Data form of SalesOrder, both read out of an order and passed into SalesOrder's constructor and
 * Update. The mapping constructor copies each header field and reports TimeModified as Updated. It
 * also applies the same defaults as SalesOrder.copy, so an entity holding nulls comes out with
 * IsDeleted 0, Stage 1 and OrdType 1.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace RenreRix.Models
{
    public class SalesOrderData
    {
        #region Constructors
        public SalesOrderData()
        { }

        public SalesOrderData(SalesOrder t)
        {
            Id = t.Id;
            TerritoryId = t.TerritoryId;
            CustomerId = t.CustomerId;
            RadiusOrderNumber = t.RadiusOrderNumber;
            PONumber = t.PONumber;
            RepNotes = t.RepNotes;
            ClientOrderNumber = t.ClientOrderNumber;
            ShipDate = t.ShipDate;
            ShipMethodId = t.ShipMethodId;
            ProcessNotes = t.ProcessNotes;
            TxnDate = t.TxnDate;
            ConfirmationDate = t.ConfirmationDate;
            SubmittedShipDate = t.SubmittedShipDate;
            SubmittedShipMethodId = t.SubmittedShipMethodId;
            Identifier = t.Identifier;
            Updated = t.TimeModified;
            IsDeleted = t.IsDeleted ?? 0;
            Stage = t.Stage ?? 1;
            OrdType = t.OrdType ?? 1;
        }
        #endregion
        #region  Properties

        public Guid? Id { get; set; }
        /// <summary>
        /// [Required] makes DataAnnotations validation reject the object when TerritoryId,
        /// CustomerId, Options or Status is null. Plain assignment is not checked.
        /// </summary>
        [Required]
        public Guid? TerritoryId { get; set; }
        [Required]
        public Guid? CustomerId { get; set; }
        public string RadiusOrderNumber { get; set; }
        public string PONumber { get; set; }
        [Required]
        public int? Options { get; set; }
        public string RepNotes { get; set; }
        [Required]
        public int? Status { get; set; }
        public string ClientOrderNumber { get; set; }
        public DateTime? ShipDate { get; set; }
        public Guid? ShipMethodId { get; set; }
        public string ProcessNotes { get; set; }
        public DateTime? TxnDate { get; set; }
        public DateTime? ConfirmationDate { get; set; }
        public DateTime? SubmittedShipDate { get; set; }
        public Guid? SubmittedShipMethodId { get; set; }
        public string Identifier { get; set; }
        /// <summary>
        /// Carries the timestamp that SalesOrder.Update hands to UpdateTracking.
        /// </summary>
        public DateTime? Updated { get; set; }
        public int? IsDeleted { get; set; }
        public int? OrdType { get; set; }
        public int? Stage { get; set; }
        #endregion
    }
}
