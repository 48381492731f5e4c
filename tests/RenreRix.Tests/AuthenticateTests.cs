using System.IdentityModel.Tokens.Jwt;
using System.Net;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace RenreRix.Tests
{
    public class AuthenticateTests : IClassFixture<WebApplicationFactory<Program>>
    {
        private readonly WebApplicationFactory<Program> _factory;

        public AuthenticateTests(WebApplicationFactory<Program> factory)
        {
            _factory = factory;
        }

        [Fact]
        public async Task TokenFromLoginOpensInventorySite()
        {
            // ClientAsync creates the user and its client row on first use, so this test needs no
            // earlier setup.
            var client = await SignIn.ClientAsync(_factory);

            var response = await client.GetAsync("api/InventorySite");

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            // the client's database connection is looked up on the server, never handed to the user
            var token = new JwtSecurityTokenHandler().ReadJwtToken(client.DefaultRequestHeaders.Authorization.Parameter);
            Assert.DoesNotContain(token.Claims, c => c.Type == "DbConn");
        }

        [Fact]
        public async Task WrongPasswordIsRefused()
        {
            // LoginAsync first makes sure the user exists. Only the password differs, so the 401
            // must come from the password check.
            var response = await SignIn.LoginAsync(_factory, _factory.CreateClient(), "Wrong#Sfa2026");

            Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
            // A refused login must also leave the token out of the body, not just fail on status.
            Assert.DoesNotContain("token", await response.Content.ReadAsStringAsync());
        }
    }
}
