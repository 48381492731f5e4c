/*
 * Represents a tax code with a name, identifier, numeric rate and status, readable and writable by
 * field name through the generic item overrides. The constructor sets all values to empty text or
 * zero, names the tables and registers each field with a type string. The typed Set and Get
 * overrides route each registered name to its property, and other names go to the base class.
 * ConvertDates and UpdatedCalc convert between TimeModified text and the ITimeModified number.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;
using static System.Net.WebRequestMethods;
using BelraTro.Helpers;

namespace BelraTro.Models
{
    public class TaxCode : GenericItem
    {
        public TaxCode()
        {
            m_sTableName = "TaxCode";

            m_sAPITableName = "TaxCode";

            // The human-readable names contain spaces, while the table names do not.
            m_sHumanReadableName = "Tax Code";
            m_sHumanReadablePluralName = "Tax Codes";

            // The sync table name follows the API name, so the two stay equal.
            m_sRadiusSyncTableName = m_sAPITableName;

            // Starting values mean string getters return "" and numbers return 0 before any load.
            Name = "";
            Identifier = "";
            Rate = 0.0;
            TaxStatus = 0;
            TimeModified = "";
            /* Prinetro fields*/
            ITimeModified = 0;
            IsDeleted = 0;
            SyncPending = 0;

            // Rate is the only "double" field, so it is the only name the double accessors handle
            // here. The other types map to their Int32, Int64 and string pairs.
            AddField("Name", "string");
            AddField("Identifier", "string");
            AddField("Rate", "double");
            AddField("TaxStatus", "int");
            AddField("TimeModified", "string");
            AddField("ITimeModified", "long");
            AddField("IsDeleted", "int");
            AddField("SyncPending", "int");
        }

        /// <summary>
        /// Three int names are matched by culture-sensitive CompareTo, and a null name throws. The
        /// base call below still runs after a match.
        /// </summary>
        public override void SetInt32Value(string sName, int nValue)
        {
            if (sName.CompareTo("TaxStatus") == 0)
                TaxStatus = nValue;
            if (sName.CompareTo("IsDeleted") == 0)
                IsDeleted = nValue;
            if (sName.CompareTo("SyncPending") == 0)
                SyncPending = nValue;
            base.SetInt32Value(sName, nValue);
        }
        /// <summary>
        /// Only Rate is stored locally. Every double value, matched or not, is also passed to the
        /// base class.
        /// </summary>
        public override void SetDoubleValue(string sName, double dbValue)
        {
            if (sName.CompareTo("Rate") == 0)
                Rate = dbValue;
            base.SetDoubleValue(sName, dbValue);
        }
        public override void SetInt64Value(string sName, long lValue)
        {
            if (sName.CompareTo("ITimeModified") == 0)
                ITimeModified = lValue;

            base.SetInt64Value(sName, lValue);
        }
        public override void SetStringValue(string sName, string sValue)
        {
            if (sName.CompareTo("Name") == 0)
                Name = sValue;
            if (sName.CompareTo("Identifier") == 0)
                Identifier = sValue;
            if (sName.CompareTo("TimeModified") == 0)
                TimeModified = sValue;
            base.SetStringValue(sName, sValue);

        }
        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("Name") == 0)
                return Name;
            if (sName.CompareTo("Identifier") == 0)
                return Identifier;
            if (sName.CompareTo("TimeModified") == 0)
                return TimeModified;
            return base.GetStringValue(sName);

        }
        /// <summary>
        /// Returns Rate for its name, and the base value for any other name.
        /// </summary>
        public override double GetDoubleValue(string sName)
        {
            if (sName.CompareTo("Rate") == 0)
                return Rate;
            return base.GetDoubleValue(sName);
        }
        public override Int64 GetInt64Value(string sName)
        {
            if (sName.CompareTo("ITimeModified") == 0)
                return ITimeModified;

            return base.GetInt64Value(sName);
        }
        /// <summary>
        /// TaxStatus, IsDeleted and SyncPending are checked in turn. The first match returns, and
        /// the base class answers other names.
        /// </summary>
        public override Int32 GetInt32Value(string sName)
        {
            if (sName.CompareTo("TaxStatus") == 0)
                return TaxStatus;
            if (sName.CompareTo("IsDeleted") == 0)
                return IsDeleted;
            if (sName.CompareTo("SyncPending") == 0)
                return SyncPending;
            return base.GetInt32Value(sName);
        }
        /// <summary>
        /// Run after TimeModified is loaded. It overwrites ITimeModified with the ticks LQDate
        /// derives from the text.
        /// </summary>
        public override void ConvertDates()
        {
            ITimeModified = LQDate.GetInt64TicksFromDateTime(TimeModified);
        }
        /// <summary>
        /// Formats ITimeModified, so its output follows the last conversion or direct set rather
        /// than TimeModified.
        /// </summary>
        public string UpdatedCalc()
        {
            return LQDate.GetStringFromInt64DateTicks(ITimeModified);
        }
        /* Variable Declarations*/
        public string Name { get; set; }

        public string Identifier { get; set; }

        public double Rate { get; set; }

        public int TaxStatus { get; set; }

        public string TimeModified { get; set; }


        /* Prinetro Fields*/
        public long ITimeModified { get; set; }

        public int IsDeleted { get; set; }

        public int SyncPending { get; set; }
    }
}
