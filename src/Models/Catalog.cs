/*
 * Pairs four tracked entities with plain data classes that move them in and out: a catalog, its
 * custom fields, its packages and its price lists. Each entity builds itself from a data object
 * through a constructor that keeps or generates the Id and takes ClientId from the acting user. It
 * then fills its remaining fields through its private copy method. Update passes the incoming
 * Updated time to the inherited UpdateTracking and copies only when that call returns true. Each
 * data class has a constructor that reads an entity back, mapping TimeModified to Updated and
 * turning a null IsDeleted into 0.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RenreRix.Models
{
    /// <summary>
    /// Catalog header owned by a client. Unlike the link classes below, it carries Status,
    /// IsDefault, CustomerId and TerritoryId.
    /// </summary>
    public class Catalog : TrackedEntity
    {
        public Guid Id { get; set; }
        public Guid ClientId { get; set; }
        public Client Client { get; set; }
        public string Identifier { get; set; }
        public string Name { get; set; }
        public Guid CustomerId { get; set; }
        public Guid TerritoryId { get; set; }
        public int Status { get; set; }
        public int? IsDefault { get; set; }
        public int? IsDeleted { get; set; }

        public Catalog() { }

        /// <summary>
        /// Starts an empty catalog with a new Id and the user's ClientId. user.ClientId must have a
        /// value, because reading .Value on an empty nullable throws InvalidOperationException.
        /// </summary>
        public Catalog(int agent, User user) : base(user.LoginUserName, agent)
        {
            Id = Guid.NewGuid();
            ClientId = user.ClientId.Value;
        }
        public Catalog(CatalogData data, int agent, User user) : base(user.LoginUserName, agent)
        {
            // A supplied Id is kept as the key, and a null Id gets a fresh Guid.
            Id = data.Id ?? Guid.NewGuid();
            ClientId = user.ClientId.Value;
            // Overwrites the time set by the base constructor with the sender's Updated value. The
            // Field, Package and Price constructors below skip this step and keep the base time.
            TimeModified = data.Updated;
            copy(data);
        }

        public void Update(CatalogData data, string agent)
        {
            // The modification source is fixed to modType.api here, while the sibling Update
            // methods take it as a parameter. copy runs only when UpdateTracking returns true, so
            // a false result leaves every business field as it was.
            if (UpdateTracking(data.Updated, (int)modType.api, agent))
            {
                copy(data);
            }
        }

        /// <summary>
        /// Shared by the data constructor and Update, so both paths assign the same fields. Id,
        /// ClientId and the tracking fields are never touched here.
        /// </summary>
        private void copy(CatalogData data)
        {
            Identifier = data.Identifier;
            Name = data.Name;
            Status = data.Status;
            IsDefault = data.IsDefault;
            CustomerId = data.CustomerId;
            TerritoryId = data.TerritoryId;
            // Normalises a missing flag, so IsDeleted is never null after copy: a null
            // data.IsDeleted gives 0, and 1 stays 1.
            IsDeleted = data.IsDeleted.HasValue ? data.IsDeleted : 0;
        }
    }

    /// <summary>
    /// Transfer shape of Catalog without ClientId or the Client navigation, so the owning client
    /// comes from the acting user and never from incoming data.
    /// </summary>
    public class CatalogData
    {
        public Guid? Id { get; set; }
        public string Identifier { get; set; }
        public string Name { get; set; }
        public DateTime Updated { get; set; }
        public Guid CustomerId { get; set; }
        public Guid TerritoryId { get; set; }
        public int Status { get; set; }
        public int? IsDefault { get; set; }
        public int? IsDeleted { get; set; }

        public CatalogData() { }

        public CatalogData(Catalog t)
        {
            Id = t.Id;
            Identifier = t.Identifier;
            Name = t.Name;
            Updated = t.TimeModified;
            Status = t.Status;
            IsDefault = t.IsDefault;
            CustomerId = t.CustomerId;
            TerritoryId = t.TerritoryId;
            IsDeleted = t.IsDeleted.HasValue ? t.IsDeleted : 0;
        }
    }

    /// <summary>
    /// Links a catalog to a product custom field with a display position. The attributes mark Id as
    /// the key and make ClientId the foreign key for the Client navigation.
    /// </summary>
    public class CatalogField : TrackedEntity
    {
        [Key]
        public Guid Id { get; set; }
        [Required]
        public Guid CatalogId { get; set; }
        [Required]
        public Guid ProductCustomFieldId { get; set; }
        [Required]
        public Guid ClientId { get; set; }
        [ForeignKey("ClientId")]
        public Client Client { get; set; }
        public int DisplayOrder { get; set; }
        public string Identifier { get; set; }
        public int? IsDeleted { get; set; }

        public CatalogField() { }

        public CatalogField(int agent, User user) : base(user.LoginUserName, agent)
        {
            Id = Guid.NewGuid();
            ClientId = user.ClientId.Value;
        }
        public CatalogField(CatalogFieldData data, int agent, User user) : base(user.LoginUserName, agent)
        {
            Id = data.Id ?? Guid.NewGuid();
            ClientId = user.ClientId.Value;
            copy(data);
        }

        /// <summary>
        /// Same guarded update as Catalog.Update, except that the caller chooses the modification
        /// source.
        /// </summary>
        public void Update(CatalogFieldData data, int source, string agent)
        {
            if (UpdateTracking(data.Updated, source, agent))
            {
                copy(data);
            }
        }

        private void copy(CatalogFieldData data)
        {
            CatalogId = data.CatalogId;
            ProductCustomFieldId = data.ProductCustomFieldId;
            DisplayOrder = data.DisplayOrder;
            Identifier = data.Identifier;
            IsDeleted = data.IsDeleted.HasValue ? data.IsDeleted : 0;
        }

    }

    public class CatalogFieldData
    {
        public Guid? Id { get; set; }
        public Guid CatalogId { get; set; }
        public Guid ProductCustomFieldId { get; set; }
        public int DisplayOrder { get; set; }
        public int? IsDeleted { get; set; }


        public string Identifier { get; set; }
        public DateTime Updated { get; set; }

        public CatalogFieldData() { }

        public CatalogFieldData(CatalogField t)
        {
            Id = t.Id;
            CatalogId = t.CatalogId;
            ProductCustomFieldId = t.ProductCustomFieldId;
            DisplayOrder = t.DisplayOrder;
            Identifier = t.Identifier;
            Updated = t.TimeModified;
            IsDeleted = t.IsDeleted.HasValue ? t.IsDeleted : 0;
        }


    }

    /// <summary>
    /// Links a catalog to a package with a display position. Unlike CatalogField, it has no
    /// data-annotation attributes and no Client navigation.
    /// </summary>
    public class CatalogPackage : TrackedEntity
    {
        public Guid Id { get; set; }
        public Guid CatalogId { get; set; }
        public Guid PackageId { get; set; }
        public int DisplayOrder { get; set; }
        public string Identifier { get; set; }
        public Guid ClientId { get; set; }
        public int? IsDeleted { get; set; }

        public CatalogPackage() { }
        public CatalogPackage(int agent, User user) : base(user.LoginUserName, agent)
        {
            Id = Guid.NewGuid();
            ClientId = user.ClientId.Value;
        }
        public CatalogPackage(CatalogPackageData data, int agent, User user) : base(user.LoginUserName, agent)
        {
            Id = data.Id ?? Guid.NewGuid();
            ClientId = user.ClientId.Value;
            copy(data);
        }

        public void Update(CatalogPackageData data, int source, string agent)
        {
            if (UpdateTracking(data.Updated, source, agent))
            {
                copy(data);
            }
        }

        private void copy(CatalogPackageData data)
        {
            CatalogId = data.CatalogId;
            PackageId = data.PackageId;
            DisplayOrder = data.DisplayOrder;
            Identifier = data.Identifier;
            IsDeleted = data.IsDeleted.HasValue ? data.IsDeleted : 0;
        }
    }

    public class CatalogPackageData
    {
        public Guid? Id { get; set; }
        public Guid CatalogId { get; set; }
        public Guid PackageId { get; set; }
        public int DisplayOrder { get; set; }
        public string Identifier { get; set; }
        public DateTime Updated { get; set; }
        public int? IsDeleted { get; set; }

        public CatalogPackageData() { }

        public CatalogPackageData(CatalogPackage t)
        {
            Id = t.Id;
            CatalogId = t.CatalogId;
            PackageId = t.PackageId;
            DisplayOrder = t.DisplayOrder;
            Identifier = t.Identifier;
            Updated = t.TimeModified;
            IsDeleted = t.IsDeleted.HasValue ? t.IsDeleted : 0;
        }



    }

    /// <summary>
    /// Links a catalog to a price list. IsDefaultForSalesOrder is a plain int, so it is copied as
    /// is with no null default.
    /// </summary>
    public class CatalogPrice : TrackedEntity
    {
        [Key]
        public Guid Id { get; set; }
        [Required]
        public Guid CatalogId { get; set; }
        [Required]
        public Guid PriceListId { get; set; }
        [Required]
        public Guid ClientId { get; set; }
        [ForeignKey("ClientId")]
        public Client Client { get; set; }
        public int DisplayOrder { get; set; }
        public string Identifier { get; set; }
        public int IsDefaultForSalesOrder { get; set; }
        public int? IsDeleted { get; set; }

        public CatalogPrice() { }

        public CatalogPrice(int agent, User user) : base(user.LoginUserName, agent)
        {
            Id = Guid.NewGuid();
            ClientId = user.ClientId.Value;
        }
        public CatalogPrice(CatalogPriceData data, int agent, User user) : base(user.LoginUserName, agent)
        {
            Id = data.Id ?? Guid.NewGuid();
            ClientId = user.ClientId.Value;
            copy(data);
        }

        /// <summary>
        /// The parameters here come as a string source, then an int agent. They reach
        /// UpdateTracking with agent second and source third, the same int-then-string positions
        /// the other Update methods use.
        /// </summary>
        public void Update(CatalogPriceData data, string source, int agent)
        {
            if (UpdateTracking(data.Updated, agent, source))
            {
                copy(data);
            }
        }

        private void copy(CatalogPriceData data)
        {
            CatalogId = data.CatalogId;
            PriceListId = data.PriceListId;
            DisplayOrder = data.DisplayOrder;
            Identifier = data.Identifier;
            IsDefaultForSalesOrder = data.IsDefaultForSalesOrder;
            IsDeleted = data.IsDeleted.HasValue ? data.IsDeleted : 0;
        }

    }

    public class CatalogPriceData
    {
        public Guid? Id { get; set; }
        public Guid CatalogId { get; set; }
        public Guid PriceListId { get; set; }
        public int DisplayOrder { get; set; }
        public string Identifier { get; set; }
        public DateTime Updated { get; set; }
        public int IsDefaultForSalesOrder { get; set; }
        public int? IsDeleted { get; set; }

        public CatalogPriceData() { }

        public CatalogPriceData(CatalogPrice t)
        {
            Id = t.Id;
            CatalogId = t.CatalogId;
            PriceListId = t.PriceListId;
            DisplayOrder = t.DisplayOrder;
            Identifier = t.Identifier;
            Updated = t.TimeModified;
            IsDefaultForSalesOrder = t.IsDefaultForSalesOrder;
            IsDeleted = t.IsDeleted.HasValue ? t.IsDeleted : 0;
        }
    }
}
