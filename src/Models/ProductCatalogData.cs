/*
 * Data form of ProductCatalog. It copies the ids, identifier and deletion flag and exposes
 * TimeModified as Updated, the value ProductCatalog.Update passes to UpdateTracking.
 */
using System;
using Newtonsoft.Json.Converters;

namespace RenreRix.Models
{
    public class ProductCatalogData
    {
        #region Constructors
        public ProductCatalogData()
        { }


        public ProductCatalogData(ProductCatalog t)
        {
            Id = t.Id;
            Identifier = t.Identifier;
            ProductId = t.ProductId;
            CatalogId = t.CatalogId;
            Updated = t.TimeModified;
            // A null deletion flag is sent as 0, while ProductId and CatalogId can never be null
            // here.
            IsDeleted = t.IsDeleted ?? 0;
        }
        #endregion
        #region Properties
        public Guid? Id { get; set; }
        public string Identifier { get; set; }
        public Guid ProductId { get; set; }

        public Guid CatalogId { get; set; }
        public DateTime Updated { get; set; }
        public int? IsDeleted { get; set; }

        #endregion
    }
}
