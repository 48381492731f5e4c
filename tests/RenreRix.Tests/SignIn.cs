/*
 * Gives tests a signed-in HttpClient. EnsureUserAsync adds a Client row with the given connection
 * string and a RadiusUser pointing at it unless the user name already exists. LoginAsync posts the
 * credentials to the login endpoint, and ClientAsync puts the returned token into the Bearer
 * header. The assembly attribute makes all test classes run one after another.
 */
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using RenreRix.Models;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RenreRix.Tests
{
    // Provisions a client and a user through the program's own Identity services, then signs in.
    public static class SignIn
    {
        public const string UserName = "tester";
        public const string Password = "Test#Sfa2026";

        public static async Task EnsureUserAsync(WebApplicationFactory<Program> factory, string userName, string dbConnection)
        {
            using var scope = factory.Services.CreateScope();
            var users = scope.ServiceProvider.GetRequiredService<RadiusUserManager>();
            // An existing user returns early, so the first call fixes the user's client and
            // connection string; later calls with another connection do not change them.
            if (await users.FindByNameAsync(userName) != null)
                return;

            var db = scope.ServiceProvider.GetRequiredService<ApplicationDbContext>();
            var client = new Client { new_ID = Guid.NewGuid(), Id = Guid.NewGuid(), Name = "Test client", AppType = "SFA", DatabaseConnection = dbConnection };
            db.Clients.Add(client);
            db.SaveChanges();

            // The user's ClientId is the client's Id, not its new_ID; a password the Identity
            // validators refuse makes the assert fail.
            var result = await users.CreateAsync(new RadiusUser { UserName = userName, ClientId = client.Id }, Password);
            Assert.True(result.Succeeded);
        }

        /// <summary>
        /// The password is passed apart from the fixed Password used at creation, so a caller can
        /// send a wrong one.
        /// </summary>
        public static async Task<HttpResponseMessage> LoginAsync(WebApplicationFactory<Program> factory, HttpClient client, string password,
            string userName = UserName, string dbConnection = Demodb.Connection)
        {
            await EnsureUserAsync(factory, userName, dbConnection);
            return await client.PostAsJsonAsync("api/Authenticate/login", new { userName, password });
        }

        public static async Task<HttpClient> ClientAsync(WebApplicationFactory<Program> factory,
            string userName = UserName, string dbConnection = Demodb.Connection)
        {
            var client = factory.CreateClient();
            var login = await LoginAsync(factory, client, Password, userName, dbConnection);
            var body = await login.Content.ReadFromJsonAsync<JsonElement>();
            // GetProperty throws when the body has no token, as after a refused login.
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", body.GetProperty("token").GetString());
            return client;
        }
    }
}
