/*
 * Describes a customer as a master entity with billing and shipping address parts, contact details
 * and optional links such as price level, tax code, terms, parent and sales rep.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace RenreRix.Models
{
    /// <summary>
    /// Unlike the other models in these files, it declares no Id of its own and inherits from
    /// TrackedMasterEntity instead of TrackedEntity.
    /// </summary>
    public class Customer : TrackedMasterEntity
    {
        public string AccountNumber { get; set; }

        public string BillingAddress { get; set; }

        public string BillingCity { get; set; }

        public string BillingCountry { get; set; }

        public string BillingLine1 { get; set; }

        public string BillingLine2 { get; set; }

        public string BillingLine3 { get; set; }

        public string BillingLine4 { get; set; }

        public string BillingLine5 { get; set; }

        public string BillingState { get; set; }

        public string BillingPostalCode { get; set; }

        public Guid? PreferredPaymentMethodId { get; set; }

        public string Contact { get; set; }

        public string Email { get; set; }

        public string Fax { get; set; }

        public string Phone { get; set; }

        public string Notes { get; set; }

        public Guid? PriceLevelId { get; set; }

        public string ShippingAddress { get; set; }

        public string ShippingAggregate { get; set; }

        public string ShippingCity { get; set; }

        public string ShippingCountry { get; set; }

        public string ShippingLine1 { get; set; }

        public string ShippingLine2 { get; set; }

        public string ShippingLine3 { get; set; }

        public string ShippingLine4 { get; set; }

        public string ShippingLine5 { get; set; }

        public string ShippingPostalCode { get; set; }

        public string ShippingState { get; set; }

        public Guid? TaxCodeId { get; set; }

        public Guid? TermsId { get; set; }


        public Guid? ParentId { get; set; }

        public Guid? TaxItemId { get; set; }

        public Guid? SalesRepId { get; set; }

        public string FullName { get; set; }

        public Guid? TypeId { get; set; }

        public string Company { get; set; }



        /// <summary>
        /// Transfers only AccountNumber, Contact, Phone, Fax, Email and Notes from the data object.
        /// Addresses, FullName, Company and every Guid link keep their current values.
        /// </summary>
        private void copy(CustomerData data)
        {
            AccountNumber = data.AccountNumber;
            Contact = data.Contact;
            Phone = data.Phone;
            Fax = data.Fax;
            Email = data.Email;
            Notes = data.Notes;
        }



        public Customer() { }


    }
}
