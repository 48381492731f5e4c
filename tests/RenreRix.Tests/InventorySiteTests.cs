using System.Net;
using System.Net.Http.Json;
using Microsoft.AspNetCore.Mvc.Testing;
using RenreRix.Models;
using Xunit;

namespace RenreRix.Tests
{
    public class InventorySiteTests : IClassFixture<WebApplicationFactory<Program>>
    {
        private readonly WebApplicationFactory<Program> _factory;

        public InventorySiteTests(WebApplicationFactory<Program> factory)
        {
            _factory = factory;
        }

        [Fact]
        public async Task GetWithoutTokenIsRefused()
        {
            var response = await _factory.CreateClient().GetAsync("api/InventorySite");

            Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
        }

        [Fact]
        public async Task GetReturnsTheSitesInDemodb()
        {
            string tag = Guid.NewGuid().ToString("N");
            // The four rows include inactive and deleted ones.
            Demodb.InsertFlagged("InventorySites", tag);
            var client = await SignIn.ClientAsync(_factory);

            var sites = await client.GetFromJsonAsync<List<InventorySiteData>>("api/InventorySite");

            // All four come back, so this endpoint does not drop rows the way DatabaseAddList
            // does.
            Assert.Equal(4, sites.Count(s => s.Identifier == tag));
        }

        [Fact]
        public async Task GetReadsTheDatabaseOfTheUsersOwnClient()
        {
            string tag = Guid.NewGuid().ToString("N");
            // The tenant table keeps rows from earlier runs, so the expected count is read at 201
            // rather than fixed.
            Demodb.CreateTenant($@"INSERT INTO tenant.""InventorySites"" (""ID"", ""Identifier"", ""IsActive"", ""IsDeleted"")
                VALUES (gen_random_uuid(), '{tag}', true, false)");
            // This uses a separate user name because EnsureUserAsync leaves an existing user as it
            // is, which would keep that user's first connection.
            var client = await SignIn.ClientAsync(_factory, Demodb.TenantUserName, Demodb.TenantConnection);

            var sites = await client.GetFromJsonAsync<List<InventorySiteData>>("api/InventorySite");

            // The count must match the tenant table alone, so public rows found through the search
            // path fallback would fail it.
            Assert.Equal((long)Demodb.Scalar(@"SELECT count(*) FROM tenant.""InventorySites"""), sites.Count);
            Assert.Contains(sites, s => s.Identifier == tag);
        }
    }
}
