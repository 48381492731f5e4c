using System.Security.Claims;
using RenreRix.Controllers;
using RenreRix.Models;
using Xunit;

namespace RenreRix.Tests
{
    public class ErpRulesTests
    {
        [Fact]
        public void DatabaseAddListFiltersKeepAndDropTheRightRows()
        {
            // Inserted rows stay in Demodb, so a fresh tag keeps rows from earlier runs out of the
            // filter.
            string tag = Guid.NewGuid().ToString("N");
            Demodb.InsertFlagged("InventorySites", tag);
            Demodb.InsertFlagged("PaymentMethods", tag);
            var identity = Demodb.Identity();

            // active and not deleted
            var sites = InventorySiteController.DatabaseAddList(identity).Where(s => s.Identifier == tag).Select(s => s.Name);
            Assert.Equal(new[] { "active" }, sites.OrderBy(n => n));

            // active, or inactive and deleted
            var methods = PaymentMethodController.DatabaseAddList(identity).Where(m => m.Identifier == tag).Select(m => m.Name);
            Assert.Equal(new[] { "active", "active deleted", "inactive deleted" }, methods.OrderBy(n => n));
        }

        [Fact]
        public void LoggedErrorLandsAsOrderProcessingLogRow()
        {
            string tag = Guid.NewGuid().ToString("N");
            OPLogger.applicationStart = DateTime.UtcNow.AddDays(-1); // the program has run for a day

            OPLogger.LogError(Demodb.Identity(), tag, "failed: {0}", "boom");

            // The expected row encodes the format. Notes gets "API ERROR:" before the formatted
            // message, Name comes from the identity, and EventTime counts hours from
            // applicationStart, so a start one day back reads "24:".
            Assert.Equal(1L, Demodb.Scalar($@"SELECT count(*) FROM ""OrderProcessingLogs""
                WHERE ""EventCode"" = '{tag}' AND ""Notes"" LIKE 'API ERROR:%failed: boom' AND ""Name"" = '{SignIn.UserName}' AND ""EventTime"" LIKE '24:%'"));
        }

        [Fact]
        public void LogThatFailedToSaveIsKeptAndStoredUnderItsOwnUserInItsOwnDatabase()
        {
            string schema = "log" + Guid.NewGuid().ToString("N");
            Demodb.Scalar($"CREATE SCHEMA {schema}");
            var other = new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, "other"), new Claim("ClientId", Guid.NewGuid().ToString()),
                new Claim("DbConn", Demodb.Connection + ";Search Path=" + schema) }, "Bearer");
            var tester = Demodb.Identity();

            // the schema has no log table yet, so the first save fails; another database's save leaves it waiting
            Assert.Throws<StatusCodeException>(() => OPLogger.LogError(other, "first", "failed"));
            // This save goes to public and succeeds. The held entry belongs to another database
            // and is not written here.
            OPLogger.LogError(tester, "second", "failed");
            Demodb.Scalar($@"CREATE TABLE {schema}.""OrderProcessingLogs"" (LIKE public.""OrderProcessingLogs"" INCLUDING ALL)");
            tester.RemoveClaim(tester.FindFirst("DbConn"));
            tester.AddClaim(new Claim("DbConn", Demodb.Connection + ";Search Path=" + schema));
            // Once the table exists, a save into the same database also writes the held entry,
            // still under its own user name.
            OPLogger.LogError(tester, "third", "failed");

            // "second" must be absent because it went to public.OrderProcessingLogs.
            Assert.Equal("first other, third tester", Demodb.Scalar($@"SELECT string_agg(""EventCode"" || ' ' || ""Name"", ', ' ORDER BY ""EventCode"")
                FROM {schema}.""OrderProcessingLogs"""));
            // This runs only when the asserts pass. A leftover schema does not disturb later runs,
            // since each run names a new one.
            Demodb.Scalar($"DROP SCHEMA {schema} CASCADE");
        }
    }
}
