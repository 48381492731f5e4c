/*
 * Holds credit memos and their line items as tracked entities, each paired with a data class for
 * transfer. An entity is built from data through a constructor that keeps or generates the Id. A
 * private copy then fills its fields, and Update also calls copy when the inherited UpdateTracking
 * returns true. Missing amounts become 0, and missing memo dates become the current UTC time. The
 * user only supplies a login name to the base, and no ClientId is recorded.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace RenreRix.Models
{
    public class CreditMemo : TrackedEntity
    {
        public CreditMemo() { }

        public CreditMemo(int agent, User user) : base(user.LoginUserName, agent)
        {
            Id = Guid.NewGuid();
        }

        public CreditMemo(CreditMemoData data, int agent, User user) : base(user.LoginUserName, agent)
        {
            Id = data.Id ?? Guid.NewGuid();
            // The sender's Updated time is used when given, otherwise the current UTC time, so
            // TimeModified is always set here.
            TimeModified = data.Updated.HasValue ? data.Updated.Value : DateTime.UtcNow;
            copy(data);
        }

        public void Update(CreditMemoData data, string agent)
        {
            // The source is fixed to modType.api, and fields change only when UpdateTracking
            // returns true.
            if (UpdateTracking(data.Updated, (int)modType.api, agent))
            {
                copy(data);
            }
        }

        private void copy(CreditMemoData data)
        {
            CustomerId = data.CustomerId;
            RadiusMemoNumber = data.RadiusMemoNumber;
            ClientMemoNumber = data.ClientMemoNumber;
            PONumber = data.PONumber;
            Status = data.Status;
            // Null amounts become 0.00, and null dates become DateTime.UtcNow. For example, a memo
            // sent without TxnDate gets the moment copy runs.
            TotalAmount = data.TotalAmount.HasValue ? data.TotalAmount : (decimal)0.00;
            ShipDate = data.ShipDate.HasValue ? data.ShipDate : DateTime.UtcNow;
            TxnDate = data.TxnDate.HasValue ? data.TxnDate : DateTime.UtcNow;
            Identifier = data.Identifier;
            // data.IsDeleted is a non-nullable int, so the entity's IsDeleted always holds a value
            // after copy, and an unset int gives 0.
            IsDeleted = data.IsDeleted;
            ShipMethodId = data.ShipMethodId;
            TermsId = data.TermsId;
            SalesRepId = data.SalesRepId;
        }
        public Guid Id { get; set; }
        public Guid? CustomerId { get; set; }
        public string RadiusMemoNumber { get; set; }
        public string ClientMemoNumber { get; set; }
        public string PONumber { get; set; }
        public int? Status { get; set; }
        public decimal? TotalAmount { get; set; }
        public DateTime? ShipDate { get; set; }
        public DateTime? TxnDate { get; set; }
        /// <summary>
        /// Record Reference for AppDB - unique to AppDB
        /// </summary>
        public string Identifier { get; set; }
        public int? IsDeleted { get; set; }
        public Guid? ShipMethodId { get; set; }
        public Guid? SalesRepId { get; set; }
        public Guid? TermsId { get; set; }
    }

    public class CreditMemoData
    {
        public CreditMemoData() { }

        public CreditMemoData(CreditMemo t)
        {
            Id = t.Id;
            CustomerId = t.CustomerId;
            RadiusMemoNumber = t.RadiusMemoNumber;
            ClientMemoNumber = t.ClientMemoNumber;
            PONumber = t.PONumber;
            Status = t.Status;
            TotalAmount = t.TotalAmount.HasValue ? t.TotalAmount : (decimal)0.00;
            ShipDate = t.ShipDate;
            TxnDate = t.TxnDate;
            Identifier = t.Identifier;
            // A null flag on the entity is written out as 0, to fit the non-nullable IsDeleted on
            // this class.
            IsDeleted = t.IsDeleted.HasValue ? t.IsDeleted.Value : 0;
            ShipMethodId = t.ShipMethodId;
            Updated = t.TimeModified;
            TermsId = t.TermsId;
            SalesRepId = t.SalesRepId;
        }

        public Guid? Id { get; set; }
        public Guid? CustomerId { get; set; }
        public string RadiusMemoNumber { get; set; }
        public string ClientMemoNumber { get; set; }
        public string PONumber { get; set; }
        public int? Status { get; set; }
        public decimal? TotalAmount { get; set; }
        public DateTime? ShipDate { get; set; }
        public DateTime? TxnDate { get; set; }
        /// <summary>
        /// Record Reference for AppDB - unique to AppDB
        /// </summary>
        public string Identifier { get; set; }
        public int IsDeleted { get; set; }
        public Guid? ShipMethodId { get; set; }
        public DateTime? Updated { get; set; }
        public Guid? SalesRepId { get; set; }
        public Guid? TermsId { get; set; }

    }

    public class CreditMemoLineItem : TrackedEntity
    {
        public CreditMemoLineItem() { }

        public CreditMemoLineItem(int agent, User user) : base(user.LoginUserName, agent)
        {
            Id = Guid.NewGuid();
        }

        public CreditMemoLineItem(CreditMemoLineItemData data, int agent, User user) : base(user.LoginUserName, agent)
        {
            Id = data.Id ?? Guid.NewGuid();
            // data.Updated is a non-nullable DateTime, so an unset value gives DateTime.MinValue
            // here rather than the current time CreditMemo falls back to.
            TimeModified = data.Updated;
            copy(data);
        }

        public void Update(CreditMemoLineItemData data, string agent)
        {
            if (UpdateTracking(data.Updated, (int)modType.api, agent))
            {
                copy(data);
            }
        }

        private void copy(CreditMemoLineItemData data)
        {
            CreditMemoId = data.CreditMemoId;
            ProductId = data.ProductId;
            PackageId = data.PackageId;
            ItemQuantity = data.ItemQuantity.HasValue ? data.ItemQuantity : (decimal)0.00;
            ItemRate = data.ItemRate.HasValue ? data.ItemRate : (decimal)0.00;
            // ItemAmount is taken as sent, not computed from ItemQuantity and ItemRate. For
            // example, quantity 2 and rate 5 sent with no amount store 0.00.
            ItemAmount = data.ItemAmount.HasValue ? data.ItemAmount : (decimal)0.00;
            Price = data.Price.HasValue ? data.Price : (decimal)0.00;
            PriceListId = data.PriceListId;
            TxnDate = data.TxnDate;
            Status = data.Status;
            CreditMemoNotes = data.CreditMemoNotes;
            Identifier = data.Identifier;
        }


        public Guid Id { get; set; }
        public Guid? CreditMemoId { get; set; }

        public Guid? ProductId { get; set; }

        public Guid? PackageId { get; set; }

        public decimal? ItemQuantity { get; set; }

        public decimal? ItemRate { get; set; }

        public decimal? ItemAmount { get; set; }

        public decimal? Price { get; set; }

        public Guid? PriceListId { get; set; }
        public DateTime? TxnDate { get; set; }
        public int? Status { get; set; }
        public string Identifier { get; set; }
        public string CreditMemoNotes { get; set; }
    }

    public class CreditMemoLineItemData
    {
        /// <summary>
        /// Prefills every reference with a newly generated Guid and every amount with 0.00, so a
        /// caller that sets nothing sends those generated ids rather than nulls. Id, Identifier and
        /// TxnDate stay null, and a null Id makes the entity constructor generate its own key.
        /// </summary>
        public CreditMemoLineItemData()
        {
            CreditMemoId = Guid.NewGuid();
            ProductId = Guid.NewGuid();
            PackageId = Guid.NewGuid();
            ItemQuantity = (decimal)0.00;
            ItemRate = (decimal)0.00;
            ItemAmount = (decimal)0.00;
            Price = (decimal)0.00;
            PriceListId = Guid.NewGuid();
            Status = 0;
            CreditMemoNotes = "";
        }

        public CreditMemoLineItemData(CreditMemoLineItem t)
        {
            Id = t.Id;
            CreditMemoId = t.CreditMemoId;
            ProductId = t.ProductId;
            PackageId = t.PackageId;
            ItemQuantity = t.ItemQuantity.HasValue ? t.ItemQuantity : (decimal)0.00;
            ItemRate = t.ItemRate.HasValue ? t.ItemRate : (decimal)0.00;
            ItemAmount = t.ItemAmount.HasValue ? t.ItemAmount : (decimal)0.00;
            Price = t.Price.HasValue ? t.Price : (decimal)0.00;
            PriceListId = t.PriceListId;
            TxnDate = t.TxnDate;
            // A null Status becomes 0 on the way out, though copy keeps a null Status as null on
            // the way in.
            Status = t.Status.HasValue ? t.Status : 0;
            CreditMemoNotes = t.CreditMemoNotes;
            Updated = t.TimeModified;
        }

        public Guid? Id { get; set; }
        public Guid? CreditMemoId { get; set; }

        public Guid? ProductId { get; set; }

        public Guid? PackageId { get; set; }

        public decimal? ItemQuantity { get; set; }

        public decimal? ItemRate { get; set; }

        public decimal? ItemAmount { get; set; }

        public decimal? Price { get; set; }

        public Guid? PriceListId { get; set; }
        public DateTime? TxnDate { get; set; }
        public int? Status { get; set; }
        public string Identifier { get; set; }
        public string CreditMemoNotes { get; set; }
        public DateTime Updated { get; set; }
    }
}
