/*
 * Holds per-view button customisation, with default text, dynamic text and a visibility flag, as a
 * GenericItem reachable by field name. The constructor sets the table and display names and
 * registers nine fields. There are no property defaults, so strings stay null until assigned. The
 * string, bool, int and long overrides map names onto properties and always hand on to or fall
 * back to GenericItem. ConvertDates and UpdatedCalc convert the modification time between string
 * and ticks.
 */
using System;
using BelraTro.Helpers;

namespace BelraTro.Models
{
    public class MasterButtonCustom : GenericItem
    {
        public MasterButtonCustom()
        {
            // Required Variables
            m_sTableName = "MasterButtonCustom";
            m_sAPITableName = "MasterButtonCustom";
            m_sHumanReadableName = "MasterButtonCustom";
            // No radius sync table name is set here, unlike ItemSite, ItemType and
            // LoaderDriverMap.
            m_sHumanReadablePluralName = "MasterButtonCustom";
            // Define our class fields
            AddField("ViewName", "string");
            // "PropetyName" is registered, set and read under exactly this spelling, so callers
            // must use the same spelling to reach the property.
            AddField("PropetyName", "string");
            AddField("DefaultText", "string");
            AddField("DynamicText", "string");
            // PropertyIsVisible is the only "bool" field, and it is handled by SetBoolValue and
            // GetBoolValue below.
            AddField("PropertyIsVisible", "bool");
            AddField("IsDeleted", "int");
            AddField("SyncPending", "int");
            AddField("TimeModified", "string");
            AddField("ITimeModified", "long");
        }

        /// <summary>
        /// No double overrides exist in this class, so double access by name is left wholly to
        /// GenericItem.
        /// </summary>
        public override void SetInt32Value(string sName, Int32 nValue)
        {
            if (sName.CompareTo("IsDeleted") == 0)
            {
                IsDeleted = nValue;
            }
            if (sName.CompareTo("SyncPending") == 0)
            {
                SyncPending = nValue;
            }
            // The base sees every int write, including the two flags stored just above.
            base.SetInt32Value(sName, nValue);
        }
        // SetInt64Value
        public override void SetInt64Value(string sName, long lValue)
        {
            if (sName.CompareTo("ITimeModified") == 0)
            {
                ITimeModified = lValue;
            }
            base.SetInt64Value(sName, lValue);
        }
        /// <summary>
        /// Stores the flag when the name matches, then always forwards to the base. A bool property
        /// starts false when nothing sets it.
        /// </summary>
        public override void SetBoolValue(string sName, bool bValue)
        {
            if (sName.CompareTo("PropertyIsVisible") == 0)
            {
                PropertyIsVisible = bValue;
            }
            base.SetBoolValue(sName, bValue);
        }
        // SetStringValue
        public override void SetStringValue(string sName, string sValue)
        {
            // All five checks run for each call, and the value is then also passed to the base.
            if (sName.CompareTo("ViewName") == 0)
            {
                ViewName = sValue;
            }
            if (sName.CompareTo("PropetyName") == 0)
            {
                PropetyName = sValue;
            }
            if (sName.CompareTo("DefaultText") == 0)
            {
                DefaultText = sValue;
            }
            if (sName.CompareTo("DynamicText") == 0)
            {
                DynamicText = sValue;
            }
            if (sName.CompareTo("TimeModified") == 0)
            {
                TimeModified = sValue;
            }
            base.SetStringValue(sName, sValue);
        }
        // GetStringValue
        public override string GetStringValue(string sName)
        {
            // The chain returns the first match without the base. For example, "DynamicText" is
            // the fourth comparison, and a name outside the five goes to GenericItem.
            if (sName.CompareTo("ViewName") == 0)
            {
                return (ViewName);
            }
            else if (sName.CompareTo("PropetyName") == 0)
            {
                return (PropetyName);
            }
            else if (sName.CompareTo("DefaultText") == 0)
            {
                return (DefaultText);
            }
            else if (sName.CompareTo("DynamicText") == 0)
            {
                return (DynamicText);
            }
            else if (sName.CompareTo("TimeModified") == 0)
            {
                return (TimeModified);
            }
            return (base.GetStringValue(sName));
        }
        // GetInt64Value
        public override long GetInt64Value(string sName)
        {
            if (sName.CompareTo("ITimeModified") == 0)
            {
                return (ITimeModified);
            }
            return (base.GetInt64Value(sName));
        }
        /// <summary>
        /// Reads the visibility flag. Other bool names go to the base.
        /// </summary>
        public override bool GetBoolValue(string sName)
        {
            if (sName.CompareTo("PropertyIsVisible") == 0)
            {
                return (PropertyIsVisible);
            }
            return (base.GetBoolValue(sName));
        }
        // GetInt32Value
        public override Int32 GetInt32Value(string sName)
        {
            if (sName.CompareTo("IsDeleted") == 0)
            {
                return (IsDeleted);
            }
            else if (sName.CompareTo("SyncPending") == 0)
            {
                return (SyncPending);
            }
            return (base.GetInt32Value(sName));
        }
        // Override when outside code may be trying to send date values
        // in a non-int64 way to an int64 function
        //
        // ConvertDates
        public override void ConvertDates()
        {
            // Ticks are derived from the TimeModified string and replace any tick value set
            // before.
            ITimeModified = LQDate.GetInt64TicksFromDateTime(TimeModified);
        }
        // Non-API public functions
        //
        // UpdatedCalc
        public string UpdatedCalc()
        {
            // Formats the stored ticks as text, which reflects the last conversion rather than
            // later string edits.
            return (LQDate.GetStringFromInt64DateTicks(ITimeModified));
        }

        public string ViewName { get; set; }
        public string PropetyName { get; set; }
        public string DefaultText { get; set; }
        public string DynamicText { get; set; }
        public bool PropertyIsVisible { get; set; }
        public string TimeModified { get; set; }
        public long ITimeModified { get; set; }
        public int IsDeleted { get; set; }
        public int SyncPending { get; set; }
    }
}
