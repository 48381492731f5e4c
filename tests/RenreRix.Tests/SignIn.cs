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

        public static async Task EnsureUserAsync(WebApplicationFactory<Program> factory)
        {
            using var scope = factory.Services.CreateScope();
            var users = scope.ServiceProvider.GetRequiredService<RadiusUserManager>();
            if (await users.FindByNameAsync(UserName) != null)
                return;

            var db = scope.ServiceProvider.GetRequiredService<ApplicationDbContext>();
            var client = new Client { new_ID = Guid.NewGuid(), Id = Guid.NewGuid(), Name = "Test client", AppType = "SFA", DatabaseConnection = "Host=localhost;Database=Demodb" };
            db.Clients.Add(client);
            db.SaveChanges();

            var result = await users.CreateAsync(new RadiusUser { UserName = UserName, ClientId = client.Id }, Password);
            Assert.True(result.Succeeded);
        }

        public static async Task<HttpResponseMessage> LoginAsync(WebApplicationFactory<Program> factory, HttpClient client, string password)
        {
            await EnsureUserAsync(factory);
            return await client.PostAsJsonAsync("api/Authenticate/login", new { userName = UserName, password });
        }

        public static async Task<HttpClient> ClientAsync(WebApplicationFactory<Program> factory)
        {
            var client = factory.CreateClient();
            var login = await LoginAsync(factory, client, Password);
            var body = await login.Content.ReadFromJsonAsync<JsonElement>();
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", body.GetProperty("token").GetString());
            return client;
        }
    }
}
