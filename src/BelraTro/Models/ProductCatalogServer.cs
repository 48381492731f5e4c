/*
 * Holds the server-side shape of a product-catalog link: a string ID plus the link's ids,
 * Identifier, TimeModified and IsDeleted, without the local tick and SyncPending fields.
 */
namespace BelraTro.Models
{
    public class ProductCatalogServer
    {
        #region Properties
        public string ID { get; set; }
        public string ProductId { get; set; }
        public string CatalogId { get; set; }
        public string Identifier { get; set; }
        public string TimeModified { get; set; }
        public int IsDeleted { get; set; }
        #endregion

        /// <summary>
        /// default Constructor
        /// </summary>
        public ProductCatalogServer()
        {
            // Every property starts as an empty string or 0, never null.
            this.ID = string.Empty;
            this.ProductId = string.Empty;
            this.CatalogId = string.Empty;
            this.Identifier = string.Empty;
            this.TimeModified = string.Empty;
            this.IsDeleted = 0;
        }
    }
}
