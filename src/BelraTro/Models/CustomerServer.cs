/*
 * Carries a customer record in a flat server-side shape, as plain properties with no named-field
 * access. Its fields differ from Customer: addresses are referenced through ShipTo and BillTo ids,
 * addressees and attentions instead of billing and shipping lines, and Status is a string.
 * ExportStatus, DeliveryDays and LiqLicense appear only here.
 */
namespace BelraTro.Models
{
    public class CustomerServer
    {
        /// <summary>
        /// Every string property is set to "", and ExportStatus and IsDeleted are set to 0, so no
        /// property of a new instance is null.
        /// </summary>
        public CustomerServer()
        {
            ID = "";
            Name = "";
            Contact = "";
            Phone = "";
            Fax = "";
            Email = "";
            ShipToAddressee = "";
            ShipToAddressId = "";
            BillToCustomerId = "";
            BillToAddressee = "";
            BillToAddressId = "";
            DeliveryDays = "";
            Status = "";
            Notes = "";
            ShipToAttention = "";
            BillToAttention = "";
            AccountNumber = "";
            Identifier = "";
            ExportStatus = 0;
            TaxCodeId = "";
            TermsId = "";
            LiqLicense = "";
            TimeModified = "";
            IsDeleted = 0;
        }
        public string ID { get; set; }
        public string Name { get; set; }
        public string Contact { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string ShipToAddressee { get; set; }
        public string ShipToAddressId { get; set; }
        public string BillToCustomerId { get; set; }
        public string BillToAddressee { get; set; }
        public string BillToAddressId { get; set; }
        public string DeliveryDays { get; set; }
        public string Status { get; set; }
        public string Notes { get; set; }
        public string ShipToAttention { get; set; }
        public string BillToAttention { get; set; }
        public string AccountNumber { get; set; }
        public string Identifier { get; set; }
        public int ExportStatus { get; set; }
        public string TaxCodeId { get; set; }
        public string TermsId { get; set; }
        public string TimeModified { get; set; }
        public string LiqLicense { get; set; }
        public int IsDeleted { get; set; }
    }
}
