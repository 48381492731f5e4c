/*
 * Defines the local pricing module record, which holds a module name, an enabled flag and a
 * formula string, and exposes these columns to generic code by name. The constructor registers
 * eight columns with AddField. The Set overrides store matching values and then always forward to
 * the base, and the Get overrides return the property or fall back to the base. ConvertDates
 * derives ITimeModified from TimeModified.
 */
using BelraTro.Helpers;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BelraTro.Models
{
    public class PricingModule : GenericItem
    {
        public PricingModule()
        {
            m_sTableName = "PricingModule";
            m_sAPITableName = "PricingModule";
            m_sHumanReadableName = "PricingModule";
            m_sHumanReadablePluralName = "Pricing Modules";
            m_sRadiusSyncTableName = m_sAPITableName;

            // Only these four properties get defaults; ModuleName and Identifier stay null, and
            // IsEnable and IsDeleted stay 0, until a setter assigns them.
            SyncPending = 0;
            TimeModified = "";
            ITimeModified = 0;
            Formula = "";

            // Each name registered here has an accessor override below with the matching type:
            // ModuleName, Formula, Identifier and TimeModified as strings; IsEnable, SyncPending
            // and IsDeleted as ints; ITimeModified as long.
            AddField("ModuleName", "string");
            AddField("IsEnable", "int");
            AddField("Identifier", "string");
            AddField("SyncPending", "int");
            AddField("IsDeleted", "int");
            AddField("TimeModified", "string");
            AddField("ITimeModified", "long");
            AddField("Formula", "string");
        }

        #region Properties
        public string ModuleName { get; set; }
        public int IsEnable { get; set; }
        public string Identifier { get; set; }
        public int SyncPending { get; set; }
        public int IsDeleted { get; set; }
        public string TimeModified { get; set; }
        public long ITimeModified { get; set; }
        public string Formula { get; set; }
        #endregion

        #region QuickBooks from QB to CAP13
        /// <summary>
        /// IsEnable is an int column, so it is set through this method, not a bool accessor.
        /// </summary>
        public override void SetInt32Value(string sName, int nValue) 
        {
            if (sName.CompareTo("IsEnable") == 0) { IsEnable = nValue; }
            if (sName.CompareTo("SyncPending") == 0) { SyncPending = nValue; }
            if (sName.CompareTo("IsDeleted") == 0) { IsDeleted = nValue; }
            base.SetInt32Value(sName, nValue);
        }
        public override void SetInt64Value(string sName, long lValue)
        {
            if (sName.CompareTo("ITimeModified") == 0) { ITimeModified = lValue; }

            base.SetInt64Value(sName, lValue);
        }
        public override void SetStringValue(string sName, string sValue) 
        {
            if (sName.CompareTo("ModuleName") == 0) { ModuleName = sValue; }
            if (sName.CompareTo("Formula") == 0) { Formula = sValue; }
            if (sName.CompareTo("Identifier") == 0) { Identifier = sValue; }
            if (sName.CompareTo("TimeModified") == 0) { TimeModified = sValue; }
            base.SetStringValue(sName, sValue);
        }

        /// <summary>
        /// A string name not listed here, including a misspelt column, is answered by the base
        /// class.
        /// </summary>
        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("ModuleName") == 0) { return ModuleName; }
            if (sName.CompareTo("Formula") == 0) { return Formula; }
            if (sName.CompareTo("Identifier") == 0) { return Identifier; }
            if (sName.CompareTo("TimeModified") == 0) { return TimeModified; }
            return base.GetStringValue(sName);
        }
        public override int GetInt32Value(string sName)
        {
            if (sName.CompareTo("IsEnable") == 0) { return IsEnable; }
            if (sName.CompareTo("SyncPending") == 0) { return SyncPending; }
            if (sName.CompareTo("IsDeleted") == 0) { return IsDeleted; }
            return base.GetInt32Value(sName);
        }
        public override long GetInt64Value(string sName)
        {
            if (sName.CompareTo("ITimeModified") == 0) { return ITimeModified; }
            return base.GetInt64Value(sName);
        }

        public override void ConvertDates()
        {
            // Overwrites ITimeModified from the TimeModified string, so set TimeModified before
            // calling.
            ITimeModified = LQDate.GetInt64TicksFromDateTime(this.TimeModified);
        }
        /// <summary>
        /// Reads ITimeModified only, so it reflects the last conversion or SetInt64Value call.
        /// </summary>
        public string UpdatedCalc() { return LQDate.GetStringFromInt64DateTicks(this.ITimeModified); }
        #endregion
    }
}
