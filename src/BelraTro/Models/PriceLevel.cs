/*
 * Defines the local price level record and lets generic code read and write its columns by name.
 * The constructor registers each column with AddField and a type tag, including three bool
 * columns, so this class overrides SetBoolValue and GetBoolValue as well as the int, long and
 * string accessors. Every setter stores a matching value and then always passes the call to the
 * base, and the getters fall back to the base for unlisted names. ConvertDates derives
 * ITimeModified from TimeModified, and UpdatedCalc converts it back.
 */
using BelraTro.Helpers;
using System.Linq;

namespace BelraTro.Models
{
    public class PriceLevel : GenericItem
    {
        public PriceLevel()
        {
            m_sTableName = "PriceLevel";
            m_sAPITableName = "PriceLevel";
            m_sHumanReadableName = "PriceLevel";
            m_sHumanReadablePluralName = "PriceLevels";
            // This is copied from the API table name set above, so the two names are equal.
            m_sRadiusSyncTableName = m_sAPITableName;

            // Every property gets a default here, so a new record has empty strings, zero counts
            // and false flags rather than nulls.
            Precedence = 0;
            PriceCode = "";
            Restricted = false;
            Exclusive = false;
            Identifier = "";
            TimeModified = "";
            SyncPending = 0;
            IsDeleted = 0;
            IsDefault = false;
            ITimeModified = 0;
            Split = 0;

            // The names and type tags given here must agree with the accessor overrides below:
            // Restricted, Exclusive and IsDefault are registered as bool and handled only by the
            // bool accessors.
            AddField("Precedence", "int");
            AddField("PriceCode", "string");
            AddField("Restricted", "bool");
            AddField("Exclusive", "bool");
            AddField("Identifier", "string");
            AddField("TimeModified", "string");
            AddField("SyncPending", "int");
            AddField("IsDeleted", "int");
            AddField("IsDefault", "bool");
            AddField("ITimeModified", "long");
            AddField("Split", "int");
        }

        #region Properties
        public int Precedence { get; set; }
        public string PriceCode { get; set; }
        public bool Restricted { get; set; }
        public bool Exclusive { get; set; }
        public string Identifier { get; set; }
        public string TimeModified { get; set; }
        public int SyncPending { get; set; }
        public int IsDeleted { get; set; }
        public bool IsDefault { get; set; }
        public long ITimeModified { get; set; }
        public int Split { get; set; }
        #endregion

        #region QuickBooks from QB to CAP13
        public override void SetDoubleValue(string sName, double dbValue) { base.SetDoubleValue(sName, dbValue); }
        public override void SetInt32Value(string sName, int nValue)
        {
            if (sName.CompareTo("Precedence") == 0) { Precedence = nValue; }
            if (sName.CompareTo("SyncPending") == 0) { SyncPending = nValue; }
            if (sName.CompareTo("IsDeleted") == 0) { IsDeleted = nValue; }
            if (sName.CompareTo("Split") == 0) { Split = nValue; }

            base.SetInt32Value(sName, nValue);
        }
        public override void SetInt64Value(string sName, long lValue)
        {
            if (sName.CompareTo("ITimeModified") == 0) { ITimeModified = lValue; }

            base.SetInt64Value(sName, lValue);
        }
        public override void SetStringValue(string sName, string sValue) 
        {
            if (sName.CompareTo("PriceCode") == 0) { PriceCode = sValue; }            
            if (sName.CompareTo("Identifier") == 0) { Identifier = sValue; }
            if (sName.CompareTo("TimeModified") == 0) { TimeModified = sValue; }
            base.SetStringValue(sName, sValue);
        }
        /// <summary>
        /// These are separate if tests rather than else-if; since each name is distinct, at most
        /// one property changes, and the base call runs for every name.
        /// </summary>
        public override void SetBoolValue(string sName, bool bValue)
        {
            if (sName.CompareTo("Restricted") == 0) { Restricted = bValue; }
            if (sName.CompareTo("Exclusive") == 0) { Exclusive = bValue; }
            if (sName.CompareTo("IsDefault") == 0) { IsDefault = bValue; }

            base.SetBoolValue(sName, bValue);
        }
        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("PriceCode") == 0) { return PriceCode; }
            if (sName.CompareTo("Identifier") == 0) { return Identifier; }
            if (sName.CompareTo("TimeModified") == 0) { return TimeModified; }
            return base.GetStringValue(sName);
        }
        public override double GetDoubleValue(string sName) { return base.GetDoubleValue(sName); }
        public override int GetInt32Value(string sName)
        {
            if (sName.CompareTo("Precedence") == 0) { return Precedence; }
            if (sName.CompareTo("SyncPending") == 0) { return SyncPending; }
            if (sName.CompareTo("IsDeleted") == 0) { return IsDeleted; }
            if (sName.CompareTo("Split") == 0) { return Split; }
            return base.GetInt32Value(sName);
        }
        /// <summary>
        /// Unlisted names, including int columns such as Precedence, go to the base class, so
        /// asking for a column through the wrong type accessor does not return this class's
        /// property.
        /// </summary>
        public override bool GetBoolValue(string sName)
        {
            if (sName.CompareTo("Restricted") == 0) { return Restricted; }
            if (sName.CompareTo("Exclusive") == 0) { return Exclusive; }
            if (sName.CompareTo("IsDefault") == 0) { return IsDefault; }

            return base.GetBoolValue(sName);
        }
        public override long GetInt64Value(string sName)
        {
            if (sName.CompareTo("ITimeModified") == 0) { return ITimeModified; }
            return base.GetInt64Value(sName);
        }

        public override void ConvertDates()
        {
            // Overwrites the ticks from the string, so set TimeModified first.
            ITimeModified = LQDate.GetInt64TicksFromDateTime(this.TimeModified);
        }
        /// <summary>
        /// Reads only ITimeModified, so it shows whatever ConvertDates or SetInt64Value last stored
        /// there, not TimeModified directly.
        /// </summary>
        public string UpdatedCalc() { return LQDate.GetStringFromInt64DateTicks(this.ITimeModified); }
        #endregion
    }
}
