/*
 * Master entity that adds only a PaymentMethodType string to the fields inherited from
 * TrackedMasterEntity.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RenreRix.Models
{
    public class PaymentMethod : TrackedMasterEntity
    {
        public string PaymentMethodType { get; set; }

        public PaymentMethod()
        {

        }

        public PaymentMethod(Guid client, int source, string agent)
        {

        }
    }
}
