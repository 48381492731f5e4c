/*
 * Represents a payment term with due-day, discount-day and discount-percent settings, readable and
 * writable by field name through the generic item overrides. The constructor zeroes or empties
 * every value, names the tables and registers each field with its type string. The typed Set and
 * Get overrides map the registered names to properties, and other names go to the base class.
 * ConvertDates fills ITimeModified from the TimeModified text, and UpdatedCalc formats it back.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;
using static System.Net.WebRequestMethods;
using BelraTro.Helpers;

namespace BelraTro.Models
{
    public class Term : GenericItem
    {
        public Term()
        {
            m_sTableName = "Term";

            m_sAPITableName = "Term";

            m_sHumanReadableName = "Term";
            m_sHumanReadablePluralName = "Terms";

            // The sync table name is copied from the API name.
            m_sRadiusSyncTableName = m_sAPITableName;

            // Every property starts as "" or 0, so none reads as null before data arrives.
            Name = "";
            Identifier = "";
            TimeModified = "";

            ITimeModified = 0;
            IsDeleted = 0;
            SyncPending = 0;
            DayOfMonthDue = 0;
            DiscountDayOfMonth = 0;
            DiscountPercent = 0;
            DueNextMonthDays = 0;
            StdDiscountDays = 0;
            StdDueDays = 0;
            Type = "";

            // Six day and count settings are "int", DiscountPercent is the only "double", and
            // ITimeModified is the only "long". Each registration must be matched by a branch in
            // the accessor pair for its type.
            AddField("Identifier", "string");
            AddField("Name", "string");
            AddField("TimeModified", "string");
            AddField("ITimeModified", "long");
            AddField("IsDeleted", "int");
            AddField("SyncPending", "int");
            AddField("DayOfMonthDue", "int");
            AddField("DiscountDayOfMonth", "int");
            AddField("DiscountPercent", "double");
            AddField("DueNextMonthDays", "int");
            AddField("StdDiscountDays", "int");
            AddField("StdDueDays", "int");
            AddField("Type", "string");
        }

        /// <summary>
        /// DiscountPercent is the only double the type stores. The value is passed to the base
        /// whether or not it matched.
        /// </summary>
        public override void SetDoubleValue(string sName, double dbValue)
        {
            if (sName.CompareTo("DiscountPercent") == 0)
                DiscountPercent = dbValue;
            base.SetDoubleValue(sName, dbValue);
        }
        /// <summary>
        /// Seven int names are checked as separate ifs with culture-sensitive CompareTo. Since the
        /// names differ, at most one property is set, and the base call always follows.
        /// </summary>
        public override void SetInt32Value(string sName, int nValue)
        {
            if (sName.CompareTo("IsDeleted") == 0)
                IsDeleted = nValue;
            if (sName.CompareTo("SyncPending") == 0)
                SyncPending = nValue;
            if (sName.CompareTo("DayOfMonthDue") == 0)
                DayOfMonthDue = nValue;
            if (sName.CompareTo("DiscountDayOfMonth") == 0)
                DiscountDayOfMonth = nValue;
            if (sName.CompareTo("DueNextMonthDays") == 0)
                DueNextMonthDays = nValue;
            if (sName.CompareTo("StdDiscountDays") == 0)
                StdDiscountDays = nValue;
            if (sName.CompareTo("StdDueDays") == 0)
                StdDueDays = nValue;
            base.SetInt32Value(sName, nValue);
        }
        public override void SetInt64Value(string sName, long lValue)
        {
            if (sName.CompareTo("ITimeModified") == 0)
                ITimeModified = lValue;

            base.SetInt64Value(sName, lValue);
        }
        /// <summary>
        /// Type is a plain string property assigned like the others. Identifier, Name and
        /// TimeModified are matched before it.
        /// </summary>
        public override void SetStringValue(string sName, string sValue)
        {
            if (sName.CompareTo("Identifier") == 0)
                Identifier = sValue;
            if (sName.CompareTo("Name") == 0)
                Name = sValue;
            if (sName.CompareTo("TimeModified") == 0)
                TimeModified = sValue;
            if (sName.CompareTo("Type") == 0)
                Type = sValue;
            base.SetStringValue(sName, sValue);

        }
        /// <summary>
        /// Checks follow the same order as the setter, and the base class answers names not listed.
        /// </summary>
        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("Identifier") == 0)
                return Identifier;
            if (sName.CompareTo("Name") == 0)
                return Name;
            if (sName.CompareTo("TimeModified") == 0)
                return TimeModified;
            if (sName.CompareTo("Type") == 0)
                return Type;
            return base.GetStringValue(sName);

        }
        /// <summary>
        /// Returns DiscountPercent for its name, and the base value for any other.
        /// </summary>
        public override double GetDoubleValue(string sName)
        {
            if (sName.CompareTo("DiscountPercent") == 0)
                return DiscountPercent;
            return base.GetDoubleValue(sName);
        }
        /// <summary>
        /// A day field stored through SetDoubleValue would not land here, because only the int
        /// setter writes these properties.
        /// </summary>
        public override Int32 GetInt32Value(string sName)
        {
            if (sName.CompareTo("IsDeleted") == 0)
                return IsDeleted;
            if (sName.CompareTo("SyncPending") == 0)
                return SyncPending;
            if (sName.CompareTo("DayOfMonthDue") == 0)
                return DayOfMonthDue;
            if (sName.CompareTo("DiscountDayOfMonth") == 0)
                return DiscountDayOfMonth;
            if (sName.CompareTo("DueNextMonthDays") == 0)
                return DueNextMonthDays;
            if (sName.CompareTo("StdDiscountDays") == 0)
                return StdDiscountDays;
            if (sName.CompareTo("StdDueDays") == 0)
                return StdDueDays;
            return base.GetInt32Value(sName);
        }
        /// <summary>
        /// ITimeModified is the only long field. Other names go to the base.
        /// </summary>
        public override Int64 GetInt64Value(string sName)
        {
            if (sName.CompareTo("ITimeModified") == 0)
                return ITimeModified;
            return base.GetInt64Value(sName);
        }
        /// <summary>
        /// Must run after TimeModified is loaded. It replaces ITimeModified with the ticks LQDate
        /// derives from the text.
        /// </summary>
        public override void ConvertDates()
        {
            ITimeModified = LQDate.GetInt64TicksFromDateTime(TimeModified);
        }
        /// <summary>
        /// Formats ITimeModified, not the TimeModified text, so the two can differ until
        /// ConvertDates runs.
        /// </summary>
        public string UpdatedCalc()
        {
            return LQDate.GetStringFromInt64DateTicks(ITimeModified);
        }
        /* Variable Declarations*/
        public string Identifier { get; set; }

        public string Name { get; set; }

        public string TimeModified { get; set; }


        /* Prinetro Fields*/
        public long ITimeModified { get; set; }

        public int IsDeleted { get; set; }

        public int SyncPending { get; set; }

        public int DayOfMonthDue { get; set; }

        public int DiscountDayOfMonth { get; set; }

        /// <summary>
        /// Kept as a double, unlike the day fields, and reached only through the double accessors.
        /// </summary>
        public double DiscountPercent { get; set; }

        public int DueNextMonthDays { get; set; }

        public int StdDiscountDays { get; set; }

        public int StdDueDays { get; set; }

        /// <summary>
        /// Stored as free text with no fixed set of values checked in this class.
        /// </summary>
        public string Type { get; set; }

    }
}
