/*
 * Data class holding a client's profile: names and contact details, social handles, audit fields,
 * invoice header and remittance address text, and Config settings. It has no behavior. Nullable
 * booleans, integers and dates let a stored value be absent, which is distinct from false, zero or
 * a real date.
 */
using System;

namespace IosWebApi.Models
{
    public class ClientDetail
    {
        public int Id { get; set; }
        /// <summary>
        /// ClientID and Id are separate integer properties with no link between them in this class.
        /// </summary>
        public int ClientID { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string MailingAddress { get; set; }
        public string BusinessAddress { get; set; }
        public string Companywebsite { get; set; }
        public string CompanyName { get; set; }
        public string FBAddress { get; set; }
        public string TwitterAddress { get; set; }
        public string GoogleAddress { get; set; }
        public string SkypeAddress { get; set; }
        public string BusinessPhone { get; set; }
        public string MobilePhone { get; set; }
        /// <summary>
        /// Three-state: null means no value is recorded, which is distinct from false; the Config
        /// booleans below follow the same rule.
        /// </summary>
        public Boolean? IsActive { get; set; }
        /// <summary>
        /// InsertedBy with insertDate, and UpdatedBy with UpdatedDate, each pair an integer id with
        /// a nullable timestamp; nothing in this class sets them.
        /// </summary>
        public int? InsertedBy { get; set; }
        public DateTime? insertDate { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedDate { get; set; }
        public string IPAddress { get; set; }
        public string about { get; set; }
        public string InvoiceChecksPayableTo { get; set; }
        public string InvoiceCompanyName { get; set; }
        public string InvoiceIconName { get; set; }
        public string InvoiceIconLargeName { get; set; }
        public string InvoiceStreetAddress { get; set; }
        public string InvoiceCity { get; set; }
        public string InvoiceState { get; set; }
        public string InvoiceCountry { get; set; }
        public string InvoiceZip { get; set; }
        public string InvoicePhone { get; set; }
        public string InvoiceFax { get; set; }
        public string InvoiceWebUrl { get; set; }

        /// <summary>
        /// Nullable, so a missing rotation start or week count reads as null rather than
        /// DateTime.MinValue or 0.
        /// </summary>
        public DateTime? ConfigRotationStartUtc { get; set; }
        public int? ConfigRotationCountWeeks { get; set; }
        /// <summary>
        /// The InvoiceRemit fields form a second address set, separate from the Invoice street
        /// address fields above.
        /// </summary>
        public string InvoiceRemitName { get; set; }
        public string InvoiceRemitStreetAddress { get; set; }
        public string InvoiceRemitCity { get; set; }
        public string InvoiceRemitState { get; set; }
        public string InvoiceRemitCountry { get; set; }
        public string InvoiceRemitZip { get; set; }
        public DateTime? ConfigDemoCurrentDate { get; set; }

        public Boolean? ConfigCheckImageCapture { get; set; }
        public Boolean? ConfigSignatureTypedInAlso { get; set; }
        public Boolean? ConfigRMDemoMode { get; set; }
        public Boolean? ConfigNoScannerMode { get; set; }




    }
}
