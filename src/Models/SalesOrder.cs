/*
 * Tracked sales-order header holding ids, order numbers, notes, dates and a collection of
 * SalesOrderItem lines. The constructor and Update share copy, so both apply the same defaults,
 * and Update copies only when the inherited UpdateTracking accepts data.Updated. Neither path
 * takes Items or Identifier from the data, and Update never changes Id.
 */
using System;
using System.Collections.Generic;

namespace RenreRix.Models
{

    public class SalesOrder : TrackedEntity
    {
        #region Properties
        public Guid? Id { get; set; }
        public Guid? TerritoryId { get; set; }
        public Guid? CustomerId { get; set; }
        public string RadiusOrderNumber { get; set; }
        public string PONumber { get; set; }
        public string RepNotes { get; set; }
        public string ClientOrderNumber { get; set; }
        public DateTime? ShipDate { get; set; }
        public Guid? ShipMethodId { get; set; }
        public string ProcessNotes { get; set; }
        public DateTime? TxnDate { get; set; }
        public DateTime? ConfirmationDate { get; set; }
        public DateTime? SubmittedShipDate { get; set; }
        public Guid? SubmittedShipMethodId { get; set; }
        public int? IsDeleted { get; set; }
        public int? OrdType{get;set;}
        public int? Stage { get; set; }
        public ICollection<SalesOrderItem> Items { get; set; }
        public string Identifier { get; set; }
        #endregion
        #region Enums
        /// <summary>
        /// Submitted is 1 and the rest count up by one: TransferredToIos 2, TransferredToERP 3,
        /// Confirmed 4, Error 5.
        /// </summary>
        public enum EventCode { Submitted = 1, TransferredToIos, TransferredToERP, Confirmed, Error }
        #endregion
        #region Constructors
        public SalesOrder()
        {
            // Items starts as an empty list in both constructors, so callers can add lines without
            // a null check.
            Items = new List<SalesOrderItem>();
        }

        public SalesOrder(User user, int interfaceId, SalesOrderData data): base(user.LoginUserName, interfaceId)
        {
            // Id is null at this point, so a missing data.Id leaves the order without one.
            Id = data.Id ?? Id;
            Items = new List<SalesOrderItem>();
            copy(data);
        }
        #endregion
        #region Methods
        public void Update(SalesOrderData data, string userLogin)
        {

            if (base.UpdateTracking(data.Updated, (int)modType.api, userLogin))
            {
                copy(data);
            }
        }
        void copy(SalesOrderData data)
        {
            TerritoryId = data.TerritoryId;
            CustomerId = data.CustomerId;
            RadiusOrderNumber = data.RadiusOrderNumber;
            PONumber = data.PONumber;
            RepNotes = data.RepNotes;
            ClientOrderNumber = data.ClientOrderNumber;
            ShipDate = data.ShipDate;
            ShipMethodId = data.ShipMethodId;
            ProcessNotes = data.ProcessNotes;
            TxnDate = data.TxnDate;
            ConfirmationDate = data.ConfirmationDate;
            SubmittedShipDate = data.SubmittedShipDate;
            SubmittedShipMethodId = data.SubmittedShipMethodId;
            // Missing values default to IsDeleted 0, OrdType 1 and Stage 1. Every other field
            // assigned here is overwritten even with null.
            IsDeleted = data.IsDeleted ?? 0;
            OrdType = data.OrdType ?? 1;
            Stage = data.Stage ?? 1;
            #endregion
        }
    }

}
