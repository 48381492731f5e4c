/*
 * Master entity for a price level. Update applies a PriceLevelData only when the inherited
 * UpdateTracking accepts its TimeModified.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RenreRix.Models
{
    public class PriceLevel : TrackedMasterEntity
    {
        public string PriceLevelType { get; set; }
        public int? PriceLevelFixedPercentage { get; set; }
        public string Currency { get; set; }
        public void Update(PriceLevelData data, string agent)
        {


            if (base.UpdateTracking(data.TimeModified, (int)ERPContext.UpdateSource.ClientApplication, agent))
            {
                // When data.ID is missing, a fresh Guid replaces the current ID.
                ID = data.ID.HasValue ? data.ID.Value : Guid.NewGuid();
                Name = data.Name ?? Name;
                TimeCreated = data.TimeCreated;
            // IsDeleted becomes true only for exactly 1, and null or any other number, such as 2,
            // gives false. A null IsActive leaves IsActive unchanged.
            if(data.IsDeleted != null)
            {
                if(data.IsDeleted.Value == 1)
                        IsDeleted = true;
                else
                        IsDeleted = false;
            }
            else
                    IsDeleted = false;
            if (data.IsActive != null)
                    IsActive = data.IsActive.Value == 1;
            }
        }
    }
}
