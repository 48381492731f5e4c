/*
 * Stores a note text tied to a sales order and one of its items, as a record that generic code can
 * read and write by field name. The constructor sets the table names and registers each field with
 * a type string. The typed Set and Get overrides map those names onto the matching properties and
 * hand every other name to the base class. TimeModified arrives as text, ConvertDates derives the
 * numeric ITimeModified from it, and UpdatedCalc formats that number back into text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;
using static System.Net.WebRequestMethods;
using BelraTro.Helpers;

namespace BelraTro.Models
{
    public class SOPickingOrderItemNote : GenericItem
    {
        public SOPickingOrderItemNote()
        {
            m_sTableName = "SOPickingOrderItemNote";

            m_sAPITableName = "SOPickingOrderItemNote";

            m_sHumanReadableName = "SOPickingOrderItemNote";
            m_sHumanReadablePluralName = "SOPickingOrderItemNotes";

            // The sync table name is copied from the API name rather than given its own literal,
            // so changing m_sAPITableName changes both.
            m_sRadiusSyncTableName = m_sAPITableName;

            // Each type string matches the accessor pair that handles the name: "int" names go
            // through Set/GetInt32Value, "long" through the Int64 pair, and "string" through the
            // string pair. A new field needs its AddField line plus a branch in both methods of
            // the matching pair.
            AddField("TimeModified", "string");
            AddField("SyncPending", "int");
            AddField("TimeModified", "string");
            AddField("ITimeModified", "long");
            AddField("IsDeleted", "int");
            AddField("SalesOrderItemId", "string");
            AddField("SalesOrderId", "string");
            AddField("PickerNote", "string");
        }

        /* Variable Declarations*/
        public int SyncPending { get; set; }

        public string TimeModified { get; set; }

        public long ITimeModified { get; set; }

        public int IsDeleted { get; set; }

        public string SalesOrderId { get; set; }

        public string SalesOrderItemId { get; set; }

        public string PickerNote { get; set; }

        public override void SetDoubleValue(string sName, double dbValue)
        {
            base.SetDoubleValue(sName, dbValue);
        }
        /// <summary>
        /// Names are compared with String.CompareTo, which is culture-sensitive, so only a result
        /// of 0 counts as a match. A null sName throws here. The checks are separate ifs, not
        /// else-ifs, so every check runs on each call.
        /// </summary>
        public override void SetInt32Value(string sName, int nValue)
        {
            if (sName.CompareTo("SyncPending") == 0)
                SyncPending = nValue;
            if (sName.CompareTo("IsDeleted") == 0)
                IsDeleted = nValue;
            // The base call runs even after a match, so the base class receives every value as
            // well as the property.
            base.SetInt32Value(sName, nValue);
        }
        public override void SetInt64Value(string sName, long lValue)
        {
            if (sName.CompareTo("ITimeModified") == 0)
                ITimeModified = lValue;

            base.SetInt64Value(sName, lValue);
        }
        public override void SetStringValue(string sName, string sValue)
        {
            if (sName.CompareTo("SalesOrderItemId") == 0)
                SalesOrderItemId = sValue;
            if (sName.CompareTo("SalesOrderId") == 0)
                SalesOrderId = sValue;
            if (sName.CompareTo("PickerNote") == 0)
                PickerNote = sValue;

            if (sName.CompareTo("TimeModified") == 0)
                TimeModified = sValue;
            base.SetStringValue(sName, sValue);

        }
        public override string GetStringValue(string sName)
        {
            // The first matching name returns its property, and unknown names fall through to the
            // base lookup. A string that was never set returns null, because the constructor gives
            // these properties no starting value.
            if (sName.CompareTo("SalesOrderItemId") == 0)
                return SalesOrderItemId;
            if (sName.CompareTo("SalesOrderId") == 0)
                return SalesOrderId;
            if (sName.CompareTo("PickerNote") == 0)
                return PickerNote;

            if (sName.CompareTo("TimeModified") == 0)
                return TimeModified;
            return base.GetStringValue(sName);

        }
        public override double GetDoubleValue(string sName)
        {
            return base.GetDoubleValue(sName);
        }
        public override Int64 GetInt64Value(string sName)
        {
            if (sName.CompareTo("ITimeModified") == 0)
                return ITimeModified;

            return base.GetInt64Value(sName);
        }
        public override Int32 GetInt32Value(string sName)
        {
            if (sName.CompareTo("SyncPending") == 0)
                return SyncPending;
            if (sName.CompareTo("IsDeleted") == 0)
                return IsDeleted;
            return base.GetInt32Value(sName);
        }
        /// <summary>
        /// Call this only after TimeModified is filled. It overwrites ITimeModified from the string
        /// through LQDate, so any value set earlier through SetInt64Value is replaced.
        /// </summary>
        public override void ConvertDates()
        {
            ITimeModified = LQDate.GetInt64TicksFromDateTime(TimeModified);
        }
        /// <summary>
        /// Works in the opposite direction to ConvertDates and reads only ITimeModified. Its text
        /// can therefore differ from TimeModified until ConvertDates has run.
        /// </summary>
        public string UpdatedCalc()
        {
            return LQDate.GetStringFromInt64DateTicks(ITimeModified);
        }
    }
}
