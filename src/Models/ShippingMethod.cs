/*
 * Master entity for a shipping method. Update applies a ShippingMethodData through copy only when
 * the inherited UpdateTracking accepts data.Updated for the given interface id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RenreRix.Models
{
    public class ShippingMethod : TrackedMasterEntity
    {
         
        public ShippingMethod()
        {

        }
        public void Update(ShippingMethodData data, int interfaceId, string agent)
        {
            if (base.UpdateTracking(data.Updated, interfaceId, agent))
            {
                copy(data);
            }
        }
        void copy(ShippingMethodData data)
        {
            // Identifier and Name are overwritten even with null. IsDeleted is true only for
            // exactly 1, so null or 2 give false, and a null IsActive leaves IsActive unchanged.
            Identifier = data.Identifier;
            Name = data.Name;
            if (data.IsDeleted != null)
            {
                if (data.IsDeleted.Value == 1)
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
