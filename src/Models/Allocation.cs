/*
 * Allocation is the stored record of a product quantity set aside, with optional customer,
 * warehouse and territory keys and a date window, and it carries TrackedEntity's audit fields.
 * AllocationData is its transfer shape: one constructor builds an entity from it, and another
 * builds it back from an entity, mapping TimeModified to Updated. Update stamps the modification
 * audit fields and then copies only SoldQty, leaving the other fields as they were.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace RenreRix.Models
{
    // A Product's allocation by Customer, Territory, and Warehouse
    public class Allocation : TrackedEntity
    {
        public Guid Id { get; set; }

        public Guid ClientId { get; set; }
        public Client Client { get; set; }

        public Guid? CustomerId { get; set; }
        public Customer Customer { get; set; }

        public Guid? WarehouseId { get; set; }

        public Guid? TerritoryId { get; set; }

        public Guid ProductId { get; set; }

        public decimal AllocatedQty { get; set; }

        public string? Identifier { get; set; }

        public decimal? SoldQty { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }

        public int? IsDeleted { get; set; }

        public Allocation()
        { }

        /// <summary>
        /// The audit source comes from the user's login name and the agent number from interfaceId;
        /// a missing IsDeleted becomes 0.
        /// </summary>
        public Allocation(int interfaceId, User user, AllocationData data)
            : base(user.LoginUserName, interfaceId)
        {
            CustomerId = data.CustomerId;
            WarehouseId = data.WarehouseId;
            TerritoryId = data.TerritoryId;
            ProductId = data.ProductId;
            AllocatedQty = data.AllocatedQty;
            StartDate = data.StartDate;
            EndDate = data.EndDate;
            SoldQty = data.SoldQty;
            Identifier = data.Identifier;
            IsDeleted = (data.IsDeleted.HasValue == true)
                ? data.IsDeleted.Value : (int?)0;
        }

        /// <summary>
        /// Wraps source in a throwaway User so the main constructor can run, then copy sets SoldQty
        /// again from the same data.
        /// </summary>
        public Allocation(string source, int agent, AllocationData data)
           : this(agent, new User { LoginUserName = source }, data)
          => copy(data);

        public void Update(AllocationData data, string agent)
        {
            // The agent string goes in as the modification source and the api member of modType as
            // the agent number; data.Updated is passed, but the base stamp uses the current UTC
            // time.
            if (base.UpdateTracking(data.Updated, (int)modType.api, agent) == true)
            {
                copy(data);
            }
        }

        private void copy(AllocationData data)
        {
            SoldQty = data.SoldQty;
        }
    }

    public class AllocationData
    {
        public Guid? Id { get; set; }

        public Guid? CustomerId { get; set; }

        public Guid? WarehouseId { get; set; }

        public Guid? TerritoryId { get; set; }

        public Guid ProductId { get; set; }

        [Required]
        public decimal AllocatedQty { get; set; }

        public string? Identifier { get; set; }

        public DateTime? Updated { get; set; }

        public decimal? SoldQty { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }

        public int? IsDeleted { get; set; }

        public AllocationData()
        { }

        public AllocationData(Allocation t)
        {
            Id = t.Id;
            CustomerId = t.CustomerId;
            WarehouseId = t.WarehouseId;
            TerritoryId = t.TerritoryId;
            ProductId = t.ProductId;
            AllocatedQty = t.AllocatedQty;
            Updated = t.TimeModified;
            SoldQty = t.SoldQty;
            StartDate = t.StartDate;
            EndDate = t.EndDate;
            Identifier = t.Identifier;
            // A null IsDeleted maps to 0, so the transfer object never carries null there.
            IsDeleted = (t.IsDeleted.HasValue == true) ? t.IsDeleted.Value : (int?)0;
        }
    }
}
