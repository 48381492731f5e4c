using System.Net;
using Microsoft.AspNetCore.Mvc.Testing;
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
    }
}
