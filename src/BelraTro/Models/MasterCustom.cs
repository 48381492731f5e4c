/*
 * Holds per-view customisation for a menu entry, with view text, app type, menu order and a
 * visibility flag, as a GenericItem reachable by field name. The constructor sets the table and
 * display names and registers nine fields, but it sets no property defaults. The int, long, string
 * and bool overrides map field names onto the properties declared near the top, and any name they
 * do not match goes to GenericItem. ConvertDates fills the tick time from its string and
 * UpdatedCalc formats it back.
 */
using System;
using BelraTro.Helpers;

namespace BelraTro.Models
{
    public class MasterCustom : GenericItem
    {
        public MasterCustom()
        {
            // Required Variables
            m_sTableName = "MasterCustom";
            m_sAPITableName = "MasterCustom";
            m_sHumanReadableName = "MasterCustom";
            m_sHumanReadablePluralName = "MasterCustom";
            // Define our class fields
            AddField("ViewName", "string");
            // IsViewVisible is the one "bool" field, and it is handled by the bool overrides
            // further down.
            AddField("IsViewVisible", "bool");
            AddField("ViewText", "string");
            AddField("AppType", "string");
            // MenuOrder is tagged "int", so it is written and read through the Int32 overrides
            // together with the two flags.
            AddField("MenuOrder", "int");
            AddField("TimeModified", "string");
            AddField("ITimeModified", "long");
            AddField("IsDeleted", "int");
            AddField("SyncPending", "int");
        }
        /// <summary>
        /// None of these properties is given a value in the constructor, so the strings start null
        /// and the numbers and bool start at their zero values.
        /// </summary>
        public string ViewName { get; set; }
        public bool IsViewVisible { get; set; }
        public string ViewText { get; set; }
        public string AppType { get; set; }
        public Int32 MenuOrder { get; set; }
        public string TimeModified { get; set; }
        public long ITimeModified { get; set; }
        public int IsDeleted { get; set; }
        public int SyncPending { get; set; }

        /// <summary>
        /// Three independent checks run, and the base call follows each time, so the base also
        /// receives MenuOrder and the flags.
        /// </summary>
        public override void SetInt32Value(string sName, Int32 nValue)
        {
            if (sName.CompareTo("MenuOrder") == 0)
            {
                MenuOrder = nValue;
            }
            if (sName.CompareTo("IsDeleted") == 0)
            {
                IsDeleted = nValue;
            }
            if (sName.CompareTo("SyncPending") == 0)
            {
                SyncPending = nValue;
            }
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
        // SetStringValue
        public override void SetStringValue(string sName, string sValue)
        {
            // The order of the checks does not matter, because each is a separate if and the names
            // differ. The base call runs whether or not a name matched.
            if (sName.CompareTo("ViewName") == 0)
            {
                ViewName = sValue;
            }
            if (sName.CompareTo("TimeModified") == 0)
            {
                TimeModified = sValue;
            }
            if (sName.CompareTo("ViewText") == 0)
            {
                ViewText = sValue;
            }
            if (sName.CompareTo("AppType") == 0)
            {
                AppType = sValue;
            }
            base.SetStringValue(sName, sValue);
        }
        // GetStringValue
        public override string GetStringValue(string sName)
        {
            // Returns the first match and skips the base. For example, "AppType" is the third
            // test, and names outside the four go to GenericItem.
            if (sName.CompareTo("ViewName") == 0)
            {
                return (ViewName);
            }
            else if (sName.CompareTo("ViewText") == 0)
            {
                return (ViewText);
            }
            else if (sName.CompareTo("AppType") == 0)
            {
                return (AppType);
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
        // GetInt32Value
        public override Int32 GetInt32Value(string sName)
        {
            // Gives MenuOrder first, then the flags. Unmatched names are answered by the base.
            if (sName.CompareTo("MenuOrder") == 0)
            {
                return (MenuOrder);
            }
            else if (sName.CompareTo("IsDeleted") == 0)
            {
                return (IsDeleted);
            }
            else if (sName.CompareTo("SyncPending") == 0)
            {
                return (SyncPending);
            }
            return (base.GetInt32Value(sName));
        }
        
        /// <summary>
        /// Stores IsViewVisible when the name matches, then always passes the value to the base.
        /// </summary>
        public override void SetBoolValue(string sName, bool bValue)
        {
            if (sName.CompareTo("IsViewVisible") == 0)
            {
                IsViewVisible = bValue;
            }
            base.SetBoolValue(sName, bValue);
        }
        
        /// <summary>
        /// Reads IsViewVisible. Other bool names go to GenericItem.
        /// </summary>
        public override bool GetBoolValue(string sName)
        {
            if (sName.CompareTo("IsViewVisible") == 0)
            {
                return (IsViewVisible);
            }
            return (base.GetBoolValue(sName));
        }
        // Override when outside code may be trying to send date values
        // in a non-int64 way to an int64 function
        //
        // ConvertDates
        public override void ConvertDates()
        {
            // Overwrites ITimeModified from the TimeModified string, so fill the string before
            // calling this.
            ITimeModified = LQDate.GetInt64TicksFromDateTime(TimeModified);
        }
        // Non-API public functions
        //
        // UpdatedCalc
        public string UpdatedCalc()
        {
            // Formats the stored ticks through LQDate, so the result follows ITimeModified as last
            // set.
            return (LQDate.GetStringFromInt64DateTicks(ITimeModified));
        }
    }
}
