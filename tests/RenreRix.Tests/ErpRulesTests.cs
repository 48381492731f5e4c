using RenreRix.Controllers;
using Xunit;

namespace RenreRix.Tests
{
    public class ErpRulesTests
    {
        [Fact]
        public void DatabaseAddListFiltersKeepAndDropTheRightRows()
        {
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

            OPLogger.LogError(Demodb.Identity(), tag, "failed: {0}", "boom");

            Assert.Equal(1L, Demodb.Scalar($@"SELECT count(*) FROM ""OrderProcessingLogs""
                WHERE ""EventCode"" = '{tag}' AND ""Notes"" LIKE 'API ERROR:%failed: boom' AND ""Name"" = '{SignIn.UserName}'"));
        }
    }
}
