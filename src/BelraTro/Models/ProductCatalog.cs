/*
 * Defines the local record that links a product to a catalog by their ids and exposes its columns
 * to generic code by name. The constructor registers each column with AddField. The Get overrides
 * return the property for a listed name or fall back to the base, and the Set overrides store a
 * matching value and then always forward the call to the base. ConvertDates derives ITimeModified
 * from TimeModified.
 */
using BelraTro.Helpers;
using System;

namespace BelraTro.Models
{
    public class ProductCatalog : GenericItem
    {
        public ProductCatalog()
        {

            m_sTableName = "ProductCatalog";
            m_sAPITableName = "ProductCatalog";
            m_sHumanReadableName = "ProductCatalog";
            m_sHumanReadablePluralName = "ProductCatalogs";
            // This is copied from the API table name just set, so the two stay equal.
            m_sRadiusSyncTableName = m_sAPITableName;

            // Defaults use string.Empty and 0, so no property starts null.
            ProductId = string.Empty;
            CatalogId = string.Empty;
            Identifier = string.Empty;
            TimeModified = string.Empty;
            SyncPending = 0;
            ITimeModified = 0;
            IsDeleted = 0;

            AddField("ProductId", "string");
            AddField("CatalogId", "string");
            AddField("Identifier", "string");
            AddField("TimeModified", "string");
            AddField("ITimeModified", "long");
            AddField("SyncPending", "int");
            AddField("IsDeleted", "int");
        }

        #region From QB to CAP13
        /// <summary>
        /// Only SyncPending and IsDeleted are int columns here; any other int name is answered by
        /// the base class.
        /// </summary>
        public override int GetInt32Value(string sName)
        {
            if (sName.CompareTo("SyncPending") == 0) { return SyncPending; }
            if (sName.CompareTo("IsDeleted") == 0) { return IsDeleted; }
            return base.GetInt32Value(sName);
        }
        public override long GetInt64Value(string sName)
        {
            if (sName.CompareTo("ITimeModified") == 0) { return ITimeModified; }
            return base.GetInt64Value(sName);
        }
        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("ProductId") == 0) { return ProductId; }
            if (sName.CompareTo("Identifier") == 0) { return Identifier; }
            if (sName.CompareTo("CatalogId") == 0) { return CatalogId; }
            if (sName.CompareTo("TimeModified") == 0) { return TimeModified; }
            return base.GetStringValue(sName);
        }

        /// <summary>
        /// Every call reaches the base after the matching property is set, so the base sees the
        /// same value under the same name.
        /// </summary>
        public override void SetStringValue(string sName, string sValue)
        {
            if (sName.CompareTo("ProductId") == 0) { ProductId = sValue; }
            if (sName.CompareTo("Identifier") == 0) { Identifier = sValue; }
            if (sName.CompareTo("CatalogId") == 0) { CatalogId = sValue; }
            if (sName.CompareTo("TimeModified") == 0) { TimeModified = sValue; }
            base.SetStringValue(sName, sValue);
        }
        public override void SetInt64Value(string sName, long lValue)
        {
            if (sName.CompareTo("ITimeModified") == 0) { ITimeModified = lValue; }
            base.SetInt64Value(sName, lValue);
        }
        public override void SetInt32Value(string sName, int nValue)
        {
            if (sName.CompareTo("SyncPending") == 0) { SyncPending = nValue; }
            if (sName.CompareTo("IsDeleted") == 0) { IsDeleted = nValue; }
            base.SetInt32Value(sName, nValue);
        }

        /// <summary>
        /// Convert some string to long
        /// </summary>
        public override void ConvertDates()
        {
            // Overwrites ITimeModified from the TimeModified string, so set TimeModified first; a
            // later change to TimeModified does not update the ticks until this runs again.
            ITimeModified = LQDate.GetInt64TicksFromDateTime(this.TimeModified);
        }

        /// <summary>
        /// returns string representation of this.ITimeModified
        /// </summary>
        /// <returns></returns>
        public string UpdatedCalc() { return LQDate.GetStringFromInt64DateTicks(this.ITimeModified); }
        #endregion

        #region Properties
        /// <summary>
        /// The properties are declared after the accessors; the names here must match those
        /// registered in the constructor and tested in the accessors.
        /// </summary>
        public string ProductId { get; set; }
        public string CatalogId { get; set; }
        public string Identifier { get; set; }
        public int SyncPending { get; set; }
        public string TimeModified { get; set; }
        public long ITimeModified { get; set; }
        public int IsDeleted { get; set; }
        #endregion
    }
}
