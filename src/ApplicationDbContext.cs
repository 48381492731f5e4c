/*
 * Entity Framework Core context for ASP.NET Core Identity keyed on RadiusUser, adding a Clients
 * table; the Identity schema comes from the base model-building step.
 */
using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using RenreRix;
using RenreRix.Models;

namespace RenreRix
{
    public class ApplicationDbContext : IdentityDbContext<RadiusUser>
    {
        public ApplicationDbContext(DbContextOptions<ApplicationDbContext> options) : base(options)
        {
            
        }

        protected override void OnModelCreating(ModelBuilder builder)
        {
            // Runs first so Identity's keys and tables are configured before any customization.
            base.OnModelCreating(builder);
            // Customize the Identity model here...
            
        }

        public DbSet<RenreRix.Models.Client> Clients { get; set; }
    }
}
