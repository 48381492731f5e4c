/*
 * Describes a status message row with a text status, a display purpose and its numeric id, exposed
 * by field name to generic code. The constructor names the tables and registers each field with a
 * type string. The typed Set and Get overrides map those names to properties, and names outside
 * their lists fall through to the base class. ConvertDates and UpdatedCalc convert between the
 * TimeModified text and the ITimeModified number.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;
using static System.Net.WebRequestMethods;
using BelraTro.Helpers;

namespace BelraTro.Models
{
    public class SOPickingStatusMsg : GenericItem
    {
        public SOPickingStatusMsg()
        {
            m_sTableName = "SOPickingStatusMsg";

            m_sAPITableName = "SOPickingStatusMsg";

            m_sHumanReadableName = "SOPickingStatusMsg";
            m_sHumanReadablePluralName = "SOPickingStatusMsg";

            // The sync table name is taken from the API name, so both stay equal.
            m_sRadiusSyncTableName = m_sAPITableName;
            // DisplayPurposeId is registered as "int" and is handled by the Int32 accessors, while
            // DisplayPurpose is a "string" handled by the string accessors. The two travel through
            // separate paths.
            AddField("DisplayPurposeId", "int");
            AddField("DisplayPurpose", "string");
            AddField("Status", "string");
            AddField("TimeModified", "string");
            AddField("SyncPending", "int");
            AddField("TimeModified", "string");
            AddField("ITimeModified", "long");
            AddField("IsDeleted", "int");
        }

        /* Variable Declarations*/
        public int SyncPending { get; set; }

        public string TimeModified { get; set; }

        public long ITimeModified { get; set; }

        public int IsDeleted { get; set; }

        public string Status { get; set; }

        public string DisplayPurpose { get; set; }

        /// <summary>
        /// Ints start at 0 and strings at null, since the constructor assigns no values.
        /// </summary>
        public int DisplayPurposeId { get; set; }




        public override void SetDoubleValue(string sName, double dbValue)
        {
            base.SetDoubleValue(sName, dbValue);
        }
        /// <summary>
        /// Three int names are recognized: SyncPending, IsDeleted and DisplayPurposeId. Matching
        /// uses culture-sensitive CompareTo, and a null name throws.
        /// </summary>
        public override void SetInt32Value(string sName, int nValue)
        {
            if (sName.CompareTo("SyncPending") == 0)
                SyncPending = nValue;
            if (sName.CompareTo("IsDeleted") == 0)
                IsDeleted = nValue;

            if (sName.CompareTo("DisplayPurposeId") == 0)
                DisplayPurposeId = nValue;

            // Runs even after a match, so the base class sees every int value too.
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
            if (sName.CompareTo("Status") == 0)
                Status = sValue;
            if (sName.CompareTo("DisplayPurpose") == 0)
                DisplayPurpose = sValue;
            if (sName.CompareTo("TimeModified") == 0)
                TimeModified = sValue;
            base.SetStringValue(sName, sValue);

        }
        /// <summary>
        /// Returns null for Status or DisplayPurpose if they were never set. Unknown names are
        /// answered by the base class.
        /// </summary>
        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("Status") == 0)
                return Status;
            if (sName.CompareTo("DisplayPurpose") == 0)
                return DisplayPurpose;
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
        /// <summary>
        /// DisplayPurposeId is looked up here and not in GetStringValue, so asking for it by the
        /// string accessor falls through to the base.
        /// </summary>
        public override Int32 GetInt32Value(string sName)
        {
            if (sName.CompareTo("SyncPending") == 0)
                return SyncPending;
            if (sName.CompareTo("IsDeleted") == 0)
                return IsDeleted;
            if (sName.CompareTo("DisplayPurposeId") == 0)
                return DisplayPurposeId;

            return base.GetInt32Value(sName);
        }
        /// <summary>
        /// Call after TimeModified is loaded. It overwrites ITimeModified with the ticks LQDate
        /// derives from the text.
        /// </summary>
        public override void ConvertDates()
        {
            ITimeModified = LQDate.GetInt64TicksFromDateTime(TimeModified);
        }
        /// <summary>
        /// Formats ITimeModified, not TimeModified, so it shows the value from the last conversion
        /// or direct set.
        /// </summary>
        public string UpdatedCalc()
        {
            return LQDate.GetStringFromInt64DateTicks(ITimeModified);
        }
    }
}
