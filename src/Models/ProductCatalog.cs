/*
 * Tracked entity linking a product to a catalog. The constructor and Update both route through
 * copy, and Update copies only when the inherited UpdateTracking accepts data.Updated for the
 * given interface id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RenreRix.Models
{
    public class ProductCatalog: TrackedEntity
    {
        #region Properties
        [Key]
        public Guid Id { get; set; }
        [Required]
        public Guid ProductId { get; set; }
        [Required]
        public Guid CatalogId { get; set; }
        public string Identifier { get; set; }
        public int? IsDeleted { get; set; }
        #endregion

        #region Constructors
        public ProductCatalog()
        {
        }

        public ProductCatalog(ProductCatalogData data, string source, int agent) : base(source, agent)
        {
            // A missing data.Id gets a new Guid, so every constructed row has a key.
            Id = data.Id ?? Guid.NewGuid();


            copy(data);
            
        }
        #endregion
        #region Methods

        public void Update(ProductCatalogData data, int interfaceId, string agent)
        {
            if (base.UpdateTracking(data.Updated, interfaceId, agent))
            {
                copy(data);
            }
        }
        void copy(ProductCatalogData data)
        {
            // ProductId and CatalogId are non-nullable in the data, so an unset value arrives as
            // Guid.Empty. IsDeleted falls back to 0.
            ProductId = data.ProductId;
            CatalogId = data.CatalogId;
            IsDeleted = data.IsDeleted ?? 0;
            Identifier = data.Identifier;
        }
        #endregion
    }
}
