/*
 * Runs the SQLite file build through the API of the hosted program. BuildAsync starts the build
 * and polls the Completed endpoint until it answers with a .sqlite name. Tests tag their demo rows
 * with a fresh Guid so the checks find only their own rows. The tests cover a plain and a zipped
 * download, a build that fails and is logged, and a second retrieve that is refused and logged.
 */
using System.IO.Compression;
using System.Net;
using Microsoft.AspNetCore.Mvc.Testing;
using SQLite;
using Xunit;

namespace RenreRix.Tests
{
    /// <summary>
    /// The class fixture shares one hosted program across these three tests.
    /// </summary>
    public class SqliteInitailZippedTests : IClassFixture<WebApplicationFactory<Program>>
    {
        private readonly WebApplicationFactory<Program> _factory;

        public SqliteInitailZippedTests(WebApplicationFactory<Program> factory)
        {
            _factory = factory;
        }

        // starts the build and polls until the file is named
        private static async Task<string> BuildAsync(HttpClient client)
        {
            Assert.Equal("File Creation Started", await client.GetStringAsync("api/SqliteInitailZipped"));
            // Sixty polls 500 ms apart give the build about 30 seconds; any answer not ending in
            // .sqlite counts as not ready.
            for (int i = 0; i < 60; i++)
            {
                string name = await client.GetStringAsync("api/SqliteInitailZipped/Completed");
                if (name.EndsWith(".sqlite"))
                    return name;
                await Task.Delay(500);
            }
            throw new TimeoutException("the SFA file was not named");
        }

        private static void AssertHoldsTheRows(string path, string tag)
        {
            using var db = new SQLiteConnection(path);
            var version = db.Table<BelraTro.Models.Version>().Single();
            Assert.Equal("487b2470-cbc2-4c5e-beb3-4fc707da6e7e", version.app_guid);
            Assert.Equal(78, version.revision);
            Assert.Equal(new[] { "active" }, db.Table<BelraTro.Models.InventorySite>().Where(s => s.Identifier == tag).ToList().Select(s => s.Name));
            var tax = db.Table<BelraTro.Models.TaxCode>().Where(t => t.Identifier == tag).ToList().Single();
            // One tuple compare checks name, rate and status together; the double 8.25 must come
            // through exactly.
            Assert.Equal(("Sales tax", 8.25, 1), (tax.Name, tax.Rate, tax.TaxStatus));
        }

        [Fact]
        public async Task BuiltFileHoldsTheErpRowsPlainAndZipped()
        {
            string tag = Guid.NewGuid().ToString("N");
            Demodb.InsertFlagged("InventorySites", tag);
            Demodb.Scalar($@"INSERT INTO ""TaxCodeDb"" (""ID"", ""Identifier"", ""Name"", ""Rate"", ""TaxStatus"", ""IsActive"", ""IsDeleted"")
                VALUES (gen_random_uuid(), '{tag}', 'Sales tax', 8.25, 1, true, false)");
            var client = await SignIn.ClientAsync(_factory);
            string path = Path.Combine(Path.GetTempPath(), tag + ".sqlite");

            await BuildAsync(client);
            File.WriteAllBytes(path, await client.GetByteArrayAsync("api/SqliteInitailZipped/CompletedRetrieve"));
            AssertHoldsTheRows(path, tag);

            // A second build is needed because a retrieve uses up the file, as the last test
            // shows. The zip must hold a single entry with the name Completed reported, and
            // extracting it overwrites the plain copy.
            string name = await BuildAsync(client);
            using (var zip = new ZipArchive(await client.GetStreamAsync("api/SqliteInitailZipped/CompletedRetrieveZip")))
            {
                Assert.Equal(name, zip.Entries.Single().Name);
                zip.Entries.Single().ExtractToFile(path, true);
            }
            AssertHoldsTheRows(path, tag);
        }

        [Fact]
        public async Task FailedBuildIsLogged()
        {
            // the tenant's Items table lacks the ERP's columns, so reading the items fails
            Demodb.CreateTenant(@"CREATE TABLE IF NOT EXISTS tenant.""Items"" (""ID"" uuid)");
            var client = await SignIn.ClientAsync(_factory, Demodb.TenantUserName, Demodb.TenantConnection);
            string logged = $@"SELECT count(*) FROM ""OrderProcessingLogs""
                WHERE ""Notes"" LIKE '%create the file - failed%' AND ""Name"" = '{Demodb.TenantUserName}'";
            // The count taken before the build keeps failures logged by earlier runs out of the
            // check.
            long before = (long)Demodb.Scalar(logged);

            Assert.Equal("File Creation Started", await client.GetStringAsync("api/SqliteInitailZipped"));
            // Polling stops as soon as the count moves or after about 30 seconds; the assert then
            // needs exactly one new entry.
            for (int i = 0; i < 60 && (long)Demodb.Scalar(logged) == before; i++)
                await Task.Delay(500);

            Assert.Equal(before + 1, (long)Demodb.Scalar(logged));
        }

        [Fact]
        public async Task FileAskedForBeforeItIsReadyIsRefusedAndLogged()
        {
            var client = await SignIn.ClientAsync(_factory);
            await BuildAsync(client);
            await client.GetByteArrayAsync("api/SqliteInitailZipped/CompletedRetrieve");
            string logged = @"SELECT count(*) FROM ""OrderProcessingLogs"" WHERE ""Notes"" LIKE '%InternalTakeCompletedFile - get entire file%'";
            long before = (long)Demodb.Scalar(logged);

            // The file was already taken by the retrieve above, so this one gets 400 and adds one
            // matching log entry.
            Assert.Equal(HttpStatusCode.BadRequest, (await client.GetAsync("api/SqliteInitailZipped/CompletedRetrieve")).StatusCode);
            Assert.Equal(before + 1, (long)Demodb.Scalar(logged));
        }
    }
}
