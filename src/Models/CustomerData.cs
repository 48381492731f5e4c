namespace RenreRix.Models
{
    /// <summary>
    /// Plain contact fields for a customer. Nothing here sets them, so any of them may be null.
    /// </summary>
    public class CustomerData
    {
        public string AccountNumber { get; set; }
        public string Contact { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string Notes { get; set; }
    }
}
