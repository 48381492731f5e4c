/*
 * Entity Framework Core context for the ERP tables, mapping each entity to a table name in
 * OnModelCreating. It can be built in two ways: through dependency injection with options and an
 * optional IHttpContextAccessor, or from a ClaimsIdentity via CreateUserContext. That second path
 * calls the four-argument constructor, which stores the user, client id, app type and connection
 * string and passes no options. OnConfiguring then finds an unconfigured builder and connects to
 * PostgreSQL through Npgsql using DbConnection.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using RenreRix.Models;
using System;
using System.Linq;
using System.Security.Claims;
using RenreRix;

namespace RenreRix
{
    public class ERPContext : DbContext
    {
        /// <summary>
        /// Entities configured without ToTable, such as TaxCode, keep EF Core's default table name;
        /// OrderProcessingLog enters the model through this call even though no DbSet exposes it.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder builder)
        {
            //CUSTOM TABLES
            builder.Entity<Invoice>().ToTable("Invoices");
            builder.Entity<Customer>().ToTable("Customers");
            builder.Entity<InventorySite>().ToTable("InventorySites");
            builder.Entity<PaymentMethod>().ToTable("PaymentMethods");
            builder.Entity<ShippingMethod>().ToTable("ShippingMethods");
            builder.Entity<Term>().ToTable("Terms");
            builder.Entity<UnitOfMeasure>().ToTable("UnitOfMeasures");
            builder.Entity<Item>().ToTable("Items");
            builder.Entity<PriceLevel>().ToTable("PriceLevels");
            builder.Entity<CustomerShippingAddress>().ToTable("CustomerShippingAddresses");
            builder.Entity<UnitOfMeasureDefaultUnit>().ToTable("UnitOfMeasureDefaultUnits");
            builder.Entity<UnitOfMeasureRelatedUnit>().ToTable("UnitOfMeasureRelatedUnits");
            builder.Entity<OrderProcessingLog>().ToTable("OrderProcessingLogs");
        }

        

        /// <summary>
        /// Captured once at construction, so it is null when no accessor is given or no request is
        /// active.
        /// </summary>
        private readonly HttpContext _httpContext;

        public const int UserNameLength = 256;
        public const int ShortNameLength = 256;
        public const int LongIdentifierLength = 256;

        /// <summary>
        /// Values are set explicitly, so reordering the members does not change their numbers.
        /// </summary>
        public enum UpdateSource
        {
            IosDev = 0,
            Import = 1,
            RadiusImports = 2,
            ClientAdmin = 3,
            IosAdmin = 4,
            ClientApplication = 5,
            WebAPI = 6
        }
        
        public string LoginUser { get; private set; }
        public Guid ClientId { get; private set; }
        public string AppType { get; private set; }
        /// <summary>
        /// OnConfiguring reads this value, so on the claims path it must hold a valid connection
        /// string before the context first connects.
        /// </summary>
        public string DbConnection { get; set; }

        public ERPContext(DbContextOptions<ERPContext> options, IHttpContextAccessor httpContextAccessor = null) : base(options)
        {
            _httpContext = httpContextAccessor?.HttpContext;
        }

        public DbSet<Invoice> InvoiceDb { get; set; }
        public DbSet<Customer> CustomerDb { get; set; }
        public DbSet<InventorySite> InventorySiteDb { get; set; }
        public DbSet<PaymentMethod> PaymentMethodDb { get; set; }
        public DbSet<ShippingMethod> ShippingMethodDb { get; set; }
        public DbSet<Term> TermDb { get; set; }
        public DbSet<UnitOfMeasure> UnitOfMeasureDb { get; set; }
        public DbSet<TaxCode> TaxCodeDb { get; set; }
        public DbSet<Item> ItemDb { get; set; }
        public DbSet<PriceLevel> PriceLevelDb { get; set; }
        public DbSet<CustomerShippingAddress> CustomerShippingAddressDb { get; set; }
        public DbSet<UnitOfMeasureDefaultUnit> UnitOfMeasureDefaultUnitDb { get; set; }
        public DbSet<UnitOfMeasureRelatedUnit> UnitOfMeasureRelatedUnitDb { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // Skipped when options were already supplied through the DI constructor.
            if (!optionsBuilder.IsConfigured)
            {
                optionsBuilder.UseNpgsql(DbConnection);
            }
        }

        /// <summary>
        /// Calls the parameterless DbContext base, leaving all provider configuration to
        /// OnConfiguring.
        /// </summary>
        public ERPContext(string loginName, Guid clientId, string connection, string appType)
        {
            LoginUser = loginName;
            ClientId = clientId;
            AppType = appType;
            DbConnection = connection;
        }


        /// <summary>
        /// Returns null when identity is null, when the name, ClientId or DbConn claim is missing,
        /// or when ClientId parses to Guid.Empty; AppType is optional and may be null. Duplicate
        /// claim types resolve to the first match, and a ClientId that is not a valid GUID makes
        /// new Guid throw FormatException.
        /// </summary>
        public static ERPContext CreateUserContext(ClaimsIdentity identity)
        {
            if (identity == null)
                return null;

            var claims = identity.Claims.Select(c => new { Type = c.Type, Value = c.Value }).ToList();

            var unameClaim =  identity.Name;
            var clientIdStr = claims.Find(c => c.Type == "ClientId")?.Value;
            var dbConn = claims.Find(c => c.Type == "DbConn")?.Value;

            var appType = claims.Find(c => c.Type == "AppType")?.Value;

            if (unameClaim != null && clientIdStr != null && dbConn != null)
            {
                var clientId = new Guid(clientIdStr);

                if (clientId != Guid.Empty)
                {
                    var ctx = new ERPContext(unameClaim, clientId, dbConn, appType);
                    return ctx;
                }
            }

            return null;
        }

    }

}
