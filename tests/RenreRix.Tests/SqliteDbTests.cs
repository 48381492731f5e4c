/*
 * Exercises GenericDB and NonIdDB against fresh SQLite files in the temp folder. The second test
 * puts both stores on one file and adds unique indexes through a raw connection. It then checks
 * that a batch breaking an index leaves none of its rows, that each failing call clears the
 * store's database field, and that another connection can still write afterwards.
 */
using BelraTro;
using BelraTro.Models;
using SQLite;
using Xunit;

namespace RenreRix.Tests
{
    // The sqlite-net stores that the SFA files are written through.
    public class SqliteDbTests
    {
        private static string NewFile()
        {
            // Format N gives 32 hex digits without dashes, so each call names a new file and no
            // test sees another test's tables.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".sqlite");
        }

        [Fact]
        public void CreatedTableTakesRowsAndTheirUpdates()
        {
            var db = new GenericDB<TaxCode>(NewFile());
            db.CreateIfNotExist();
            db.SaveItem(new TaxCode { ID = "a", Name = "old" });

            // The update matches the row by ID a, so the table keeps one row and Single holds.
            db.UpdateManyItems(new List<TaxCode> { new TaxCode { ID = "a", Name = "new" } });

            Assert.Equal("new", db.GetItems().Single().Name);
        }

        [Fact]
        public void FailedBatchIsRolledBackAndReleasesTheFile()
        {
            string path = NewFile();
            var taxCodes = new GenericDB<TaxCode>(path);
            taxCodes.CreateIfNotExist();
            taxCodes.SaveItem(new TaxCode { ID = "a", Name = "a" });
            taxCodes.SaveItem(new TaxCode { ID = "b", Name = "b" });
            var restrictions = new NonIdDB<SalesCallPriceListRestriction>(path);
            restrictions.CreateIfNotExist();
            restrictions.SaveItem(new SalesCallPriceListRestriction { SalesCallId = "a", PriceListId = "a" });
            restrictions.SaveItem(new SalesCallPriceListRestriction { SalesCallId = "b", PriceListId = "b" });
            // The indexes are added after a and b are written, and those rows already meet them;
            // disposing the connection at the end of the block closes it before the stores write
            // again.
            using (var connection = new SQLiteConnection(path))
            {
                connection.Execute("CREATE UNIQUE INDEX TaxCodeName ON TaxCode (Name)");
                connection.Execute("CREATE UNIQUE INDEX RestrictionPriceList ON SalesCallPriceListRestriction (PriceListId)");
            }

            // the second row breaks the unique index after the first has been written
            Assert.ThrowsAny<SQLiteException>(() => taxCodes.UpdateManyItems(new List<TaxCode>
                { new TaxCode { ID = "a", Name = "c" }, new TaxCode { ID = "b", Name = "c" } }));
            // Both rows carry PriceListId c, so the second row breaks the index within the batch.
            Assert.ThrowsAny<SQLiteException>(() => restrictions.SaveManyItems(new List<SalesCallPriceListRestriction>
                { new SalesCallPriceListRestriction { SalesCallId = "a", PriceListId = "c" }, new SalesCallPriceListRestriction { SalesCallId = "b", PriceListId = "c" } }, true));
            // Here the PriceListIds differ, so the new index is not what fails; the two rows share
            // SalesCallId d, and neither row stands afterwards.
            Assert.ThrowsAny<SQLiteException>(() => restrictions.SaveManyItems(new List<SalesCallPriceListRestriction>
                { new SalesCallPriceListRestriction { SalesCallId = "d", PriceListId = "d" }, new SalesCallPriceListRestriction { SalesCallId = "d", PriceListId = "e" } }, false));

            // a failed single row, update or batch closes its connection
            Assert.ThrowsAny<SQLiteException>(() => taxCodes.SaveItem(new TaxCode { ID = "f", Name = "a" }));
            Assert.Null(taxCodes.database);
            Assert.ThrowsAny<SQLiteException>(() => taxCodes.SaveManyItems(new List<TaxCode> { new TaxCode { ID = "g", Name = "a" } }));
            Assert.Null(taxCodes.database);
            Assert.ThrowsAny<SQLiteException>(() => restrictions.SaveItem(new SalesCallPriceListRestriction { SalesCallId = "f", PriceListId = "a" }));
            Assert.Null(restrictions.database);
            // Changing b's PriceListId to a collides with row a, so the single update fails as
            // well.
            Assert.ThrowsAny<SQLiteException>(() => restrictions.UpdateItem(new SalesCallPriceListRestriction { SalesCallId = "b", PriceListId = "a" }));
            Assert.Null(restrictions.database);

            // another connection can write at once, and none of the failed rows stand
            new GenericDB<TaxCode>(path).SaveItem(new TaxCode { ID = "e", Name = "e" });
            // The list holds a and b but no c, so the first renamed row of the failed update was
            // undone along with the second; the e row shows the file was not left locked.
            Assert.Equal(new[] { "a", "b", "e" }, new GenericDB<TaxCode>(path).GetItems().Select(t => t.Name).OrderBy(n => n));
            Assert.Equal(new[] { "a", "b" }, new NonIdDB<SalesCallPriceListRestriction>(path).GetItems().Select(r => r.PriceListId).OrderBy(n => n));
        }
    }
}
