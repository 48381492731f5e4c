/*
 * Defines the local record for an item's price under a price list, with a minimum quantity and an
 * effective date, and exposes its columns to generic code by name. The constructor registers each
 * column with AddField. The Set overrides store matching values and always forward to the base,
 * and the Get overrides return the property or fall back to the base. It is the one model here
 * whose double accessors handle a column, Price. Two dates, Effective and TimeModified, each have
 * a tick twin that ConvertDates fills and the Calc methods read back.
 */
using BelraTro.Helpers;
using System;
using System.Linq;

namespace BelraTro.Models
{
    public class PriceLevelPerItem : GenericItem
    {
        public PriceLevelPerItem()
        {
            m_sTableName = "PriceLevelPerItem";
            m_sAPITableName = "PriceLevelPerItem";
            m_sHumanReadableName = "Price Level Per Item";
            m_sHumanReadablePluralName = "Price Level Per Items";
            m_sRadiusSyncTableName = m_sAPITableName;

            ProductId = "";
            PackageId = "";
            PriceListId = "";
            MinQty = 0;
            Price = 0;
            Effective = "";
            // lEffective stays 0 until ConvertDates or SetInt64Value sets it, so it does not
            // follow Effective on its own.
            lEffective = 0;
            Identifier = "";
            SyncPending = 0;
            IsDeleted = 0;
            TimeModified = "";
            ITimeModified = 0;

            AddField("ProductId", "string");
            AddField("PackageId", "string");
            AddField("PriceListId", "string");
            AddField("MinQty", "int");
            AddField("Price", "double");
            // Effective is registered as text here and, two lines down, as its lEffective tick
            // twin; both are stored columns.
            AddField("Effective", "string");
            AddField("lEffective", "long");
            AddField("Identifier", "string");
            AddField("SyncPending", "int");
            AddField("IsDeleted", "int");
            AddField("TimeModified", "string");
            AddField("ITimeModified", "long");
        }

        #region Properties

        public string ProductId { get; set; }
        public string PackageId { get; set; }
        public string PriceListId { get; set; }
        public int MinQty { get; set; }
        public double Price { get; set; }
        public string Effective { get; set; }
        public long lEffective { get; set; }
        public string Identifier { get; set; }
        public int SyncPending { get; set; }
        public int IsDeleted { get; set; }
        public string TimeModified { get; set; }
        public long ITimeModified { get; set; }
        #endregion

        #region QuickBooks from QB to CAP13
        /// <summary>
        /// Only Price is handled here; other double names, as with every setter in this class, are
        /// still passed to the base.
        /// </summary>
        public override void SetDoubleValue(string sName, double dbValue) 
        {
            if (sName.CompareTo("Price") == 0) { Price = dbValue; }
            base.SetDoubleValue(sName, dbValue); 
        }
        /// <summary>
        /// Names are compared with CompareTo against exact column names; a name that matches
        /// nothing here changes no property and is only forwarded to the base.
        /// </summary>
        public override void SetInt32Value(string sName, int nValue)
        {
            if (sName.CompareTo("SyncPending") == 0) { SyncPending = nValue; }
            if (sName.CompareTo("MinQty") == 0) { MinQty = nValue; }
            if (sName.CompareTo("IsDeleted") == 0) { IsDeleted = nValue; }

            base.SetInt32Value(sName, nValue);
        }
        public override void SetInt64Value(string sName, long lValue)
        {
            if (sName.CompareTo("lEffective") == 0) { lEffective = lValue; }
            if (sName.CompareTo("ITimeModified") == 0) { ITimeModified = lValue; }

            base.SetInt64Value(sName, lValue);
        }
        public override void SetStringValue(string sName, string sValue) 
        {
            if (sName.CompareTo("ProductId") == 0) { ProductId = sValue; }
            if (sName.CompareTo("PackageId") == 0) { PackageId = sValue; }
            if (sName.CompareTo("PriceListId") == 0) { PriceListId = sValue; }
            if (sName.CompareTo("Effective") == 0) { Effective = sValue; }
            if (sName.CompareTo("Identifier") == 0) { Identifier = sValue; }
            if (sName.CompareTo("TimeModified") == 0) { TimeModified = sValue; }
            base.SetStringValue(sName, sValue);
        }

        /// <summary>
        /// Six string columns are served here; ids and dates are returned as stored, without
        /// conversion.
        /// </summary>
        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("ProductId") == 0) { return ProductId; }
            if (sName.CompareTo("PackageId") == 0) { return PackageId; }
            if (sName.CompareTo("PriceListId") == 0) { return PriceListId; }
            if (sName.CompareTo("Effective") == 0) { return Effective; }
            if (sName.CompareTo("Identifier") == 0) { return Identifier; }
            if (sName.CompareTo("TimeModified") == 0) { return TimeModified; }
            return base.GetStringValue(sName);
        }
        public override double GetDoubleValue(string sName)
        {
            if (sName.CompareTo("Price") == 0) { return Price; }
            return base.GetDoubleValue(sName);
        }
        public override int GetInt32Value(string sName)
        {
            if (sName.CompareTo("SyncPending") == 0) { return SyncPending; }
            if (sName.CompareTo("MinQty") == 0) { return MinQty; }
            if (sName.CompareTo("IsDeleted") == 0) { return IsDeleted; }
            return base.GetInt32Value(sName);
        }
        public override long GetInt64Value(string sName)
        {
            if (sName.CompareTo("lEffective") == 0) { return lEffective; }
            if (sName.CompareTo("ITimeModified") == 0) { return ITimeModified; }
            return base.GetInt64Value(sName);
        }

        public override void ConvertDates()
        {
            // Both tick fields are rewritten from their strings in one call, so set Effective and
            // TimeModified before calling; the two conversions do not depend on each other.
            lEffective = LQDate.GetInt64TicksFromDateTime(this.Effective);
            ITimeModified = LQDate.GetInt64TicksFromDateTime(this.TimeModified);
        }
        /// <summary>
        /// Converts the stored lEffective ticks back to a string, independently of the Effective
        /// text.
        /// </summary>
        public string EffectiveCalc() { return LQDate.GetStringFromInt64DateTicks(this.lEffective); }
        /// <summary>
        /// The same conversion for ITimeModified.
        /// </summary>
        public string UpdatedCalc() { return LQDate.GetStringFromInt64DateTicks(this.ITimeModified); }
        #endregion

    }
}
