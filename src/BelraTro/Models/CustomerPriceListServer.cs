/*
 * Carries a customer price list row in server shape: plain properties with an ID, and a string
 * TimeModified with no long counterpart. The empty constructor sets nothing, so every string
 * starts null and Price starts at 0.
 */
namespace BelraTro.Models
{
    public class CustomerPriceListServer
    {
        public CustomerPriceListServer()
        { 
        }
        public string ID { get; set; }
        public string CustomerId { get; set; }
        public string TerritoryId { get; set; }
        public string ProductId { get; set; }
        public string PriceListId { get; set; }
        public double Price { get; set; }
        public string PackageId { get; set; }        
        public string Identifier { get; set; }
        public string TimeModified { get; set; }

    }
}
