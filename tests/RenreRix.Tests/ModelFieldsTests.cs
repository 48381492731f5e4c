/*
 * Checks, for each listed model, that every public property is registered in m_vsFields and that
 * the by-name setters for string, int, long and double fields store a value that both the matching
 * getter and the property return. A second test holds the two LQDate copies, in BelraTro.Helpers
 * and RenreRix.SqliteRadiusAc360X, to the same outputs.
 */
using BelraTro.Models;
using Xunit;

namespace RenreRix.Tests
{
    // The generic accessors through which the SQLite stores load and save each registered field by name.
    public class ModelFieldsTests
    {
        [Theory]
        [InlineData(typeof(BelraTro.Models.Client))]
        [InlineData(typeof(BelraTro.Models.ClientOption))]
        [InlineData(typeof(CatalogPackage))]
        [InlineData(typeof(DeliveryRoute))]
        [InlineData(typeof(Invoice))]
        [InlineData(typeof(PriceLevelPerItem))]
        [InlineData(typeof(PricingModule))]
        public void RegisteredFieldsAreSetAndReadByName(Type type)
        {
            // dynamic binds m_vsFields and the accessor calls at run time, so one body serves
            // every listed type.
            dynamic item = Activator.CreateInstance(type);
            // every stored column is registered
            var registered = ((List<GenericItemFields>)item.m_vsFields).Select(f => f.sFieldName);
            // Except keeps the property names that have no registered field, so a property left
            // out of m_vsFields fails here.
            Assert.Empty(type.GetProperties().Select(p => p.Name).Except(registered));
            int n = 0;
            foreach (GenericItemFields field in item.m_vsFields)
            {
                string name = field.sFieldName;
                object value = null;
                // n rises before the switch, so skipped fields still use up a number; the third
                // field, if it is a string, gets v3.
                n++;
                switch (field.sFieldType)
                {
                    case "string": item.SetStringValue(name, "v" + n); value = item.GetStringValue(name); break;
                    case "int": item.SetInt32Value(name, n); value = item.GetInt32Value(name); break;
                    case "long": item.SetInt64Value(name, (long)n); value = item.GetInt64Value(name); break;
                    case "double": item.SetDoubleValue(name, (double)n); value = item.GetDoubleValue(name); break;
                    default: continue;
                }
                // The name prefix shows which field failed; an int, long or double of 3 all
                // interpolate as 3.
                Assert.Equal($"{name}={(field.sFieldType == "string" ? "v" : "")}{n}", $"{name}={value}");
                Assert.Equal($"{name}={value}", $"{name}={type.GetProperty(name).GetValue(item)}");
            }
        }

        [Fact]
        public void DateHelpersCountSecondsAndWholeDaysShowTwelveAmAndTakeEqualDatesAsGreaterOrEqual()
        {
            long afterMidnight = new DateTime(2026, 12, 11, 0, 30, 0).Ticks;
            var evening = new DateTime(2026, 12, 11, 18, 0, 0);
            Assert.Equal("12/11/2026 @ 12:30 AM", BelraTro.Helpers.LQDate.GetGeneralDateFromTicks(afterMidnight));
            Assert.Equal("12/11/2026 @ 12:30 AM", RenreRix.SqliteRadiusAc360X.LQDate.GetGeneralDateFromTicks(afterMidnight));
            Assert.Equal(20798, BelraTro.Helpers.LQDate.GetDaysFromDateEpoch(evening));
            Assert.Equal(20798, RenreRix.SqliteRadiusAc360X.LQDate.GetDaysFromDateEpoch(evening));
            // 1796983200 is 20798 days times 86400 plus 36000 seconds, so the seconds and the days
            // share one origin and the string reads 10:00.
            Assert.Equal("2026-12-11T10:00:00", BelraTro.Helpers.LQDate.GetStringFromDateLongSecondsEpoch(1_796_983_200));
            Assert.Equal("2026-12-11T10:00:00", RenreRix.SqliteRadiusAc360X.LQDate.GetStringFromDateLongSecondsEpoch(1_796_983_200));
            Assert.True(BelraTro.Helpers.LQDate.CompareDateTimes_A_greaterthan_equal_B("2026-12-11T10:00:00", "2026-12-11T10:00:00"));
            Assert.True(RenreRix.SqliteRadiusAc360X.LQDate.CompareDateTimes_A_greaterthan_equal_B("2026-12-11T10:00:00", "2026-12-11T10:00:00"));
            Assert.Equal(1_796_983_200, BelraTro.Helpers.LQDate.GetIntSecondsFromDateEpoch("2026-12-11T10:00:00"));
            Assert.Equal(1_796_983_200, RenreRix.SqliteRadiusAc360X.LQDate.GetIntSecondsFromDateEpoch("2026-12-11T10:00:00"));
        }
    }
}
