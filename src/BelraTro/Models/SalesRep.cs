/*
 * Models a sales rep record for the GenericItem base, using the same column-by-name pattern as the
 * other models. The constructor sets the table names, the non-null defaults and the column
 * registrations. The typed accessors route each name to a property before passing the call on to
 * the base class. ConvertDates and UpdatedCalc move TimeModified to and from its tick value.
 * SalesRepServer is the plain shape of the record, with PriceOveride as a nullable int.
 */
using System;
using BelraTro.Helpers;

namespace BelraTro.Models
{
    public class SalesRep : GenericItem
    {
        public SalesRep()
        {

            m_sTableName = "SalesRep";
            m_sAPITableName = "SalesRep";
            m_sHumanReadableName = "Sales Rep";
            m_sHumanReadablePluralName = "Sales Reps";
            // The sync table name copies the API name, so this line must stay after
            // m_sAPITableName is assigned.
            m_sRadiusSyncTableName = m_sAPITableName;
            Identifier = "";
            Name = "";
            Description = "";
            InvoicePrefix = "";
            InvoiceSerialNumber = 0;
            SyncPending = 0;
            TimeModified = "";
            ITimeModified = 0L;
            PriceOveride = 0;
            IsDeleted = 0;
            IsShow = 0;
            // Eleven columns are registered and none of them is a double, which is why both double
            // accessors below only forward to the base class.
            AddField("Identifier", "string");
            AddField("Name", "string");
            AddField("Description", "string");
            AddField("InvoicePrefix", "string");
            AddField("InvoiceSerialNumber", "int");
            AddField("SyncPending", "int");
            AddField("PriceOveride", "int");
            AddField("TimeModified", "string");
            AddField("ITimeModified", "long");
            AddField("IsDeleted", "int");
            AddField("IsShow", "int");
        }

        /// <summary>
        /// No double column exists here, so the value goes straight to base.SetDoubleValue.
        /// </summary>
        public override void SetDoubleValue(string sName, double dbValue)
        {

            base.SetDoubleValue(sName, dbValue);
        }
        /// <summary>
        /// The five int columns are each checked on their own, and the pair is then passed to the
        /// base class regardless. The name must match the AddField spelling exactly, case included,
        /// so "PriceOveride" is matched exactly as registered.
        /// </summary>
        public override void SetInt32Value(string sName, int nValue)
        {
            if (sName.CompareTo("InvoiceSerialNumber") == 0)
            {
                InvoiceSerialNumber = nValue;
            }
            if (sName.CompareTo("SyncPending") == 0)
            {
                SyncPending = nValue;
            }
            if (sName.CompareTo("IsDeleted") == 0)
            {
                IsDeleted = nValue;
            }
            if (sName.CompareTo("IsShow") == 0)
            {
                IsShow = nValue;
            }
            if (sName.CompareTo("PriceOveride") == 0)
            {
                PriceOveride = nValue;
            }
            base.SetInt32Value(sName, nValue);
        }
        public override void SetInt64Value(string sName, long lValue)
        {
            if (sName.CompareTo("ITimeModified") == 0)
            {
                ITimeModified = lValue;
            }
            base.SetInt64Value(sName, lValue);
        }
        /// <summary>
        /// A null sName throws on the first CompareTo. Otherwise the value is always forwarded to
        /// base.SetStringValue, after any match.
        /// </summary>
        public override void SetStringValue(string sName, string sValue)
        {

            if (sName.CompareTo("Identifier") == 0)
            {
                Identifier = sValue;
            }
            if (sName.CompareTo("Name") == 0)
            {
                Name = sValue;
            }
            if (sName.CompareTo("Description") == 0)
            {
                Description = sValue;
            }
            if (sName.CompareTo("InvoicePrefix") == 0)
            {
                InvoicePrefix = sValue;
            }
            if (sName.CompareTo("TimeModified") == 0)
            {
                TimeModified = sValue;
            }
            base.SetStringValue(sName, sValue);
        }

        /// <summary>
        /// Returns at the first match; any other name falls through to base.GetStringValue.
        /// </summary>
        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("Identifier") == 0)
            {
                return Identifier;
            }
            if (sName.CompareTo("Name") == 0)
            {
                return Name;
            }
            if (sName.CompareTo("Description") == 0)
            {
                return Description;
            }
            if (sName.CompareTo("InvoicePrefix") == 0)
            {
                return InvoicePrefix;
            }
            if (sName.CompareTo("TimeModified") == 0)
            {
                return TimeModified;
            }
            return base.GetStringValue(sName);
        }
        public override double GetDoubleValue(string sName)
        {
            return base.GetDoubleValue(sName);
        }
        /// <summary>
        /// Returns at the first match, so a name found here never reaches base.GetInt32Value.
        /// </summary>
        public override int GetInt32Value(string sName)
        {
            if (sName.CompareTo("InvoiceSerialNumber") == 0)
            {
                return InvoiceSerialNumber;
            }
            if (sName.CompareTo("SyncPending") == 0)
            {
                return SyncPending;
            }
            if (sName.CompareTo("IsDeleted") == 0)
            {
                return IsDeleted;
            }
            if (sName.CompareTo("IsShow") == 0)
            {
                return IsShow;
            }
            if (sName.CompareTo("PriceOveride") == 0)
            {
                return PriceOveride;
            }
            return base.GetInt32Value(sName);
        }
        public override long GetInt64Value(string sName)
        {
            if (sName.CompareTo("ITimeModified") == 0)
            {
                return ITimeModified;
            }
            return base.GetInt64Value(sName);
        }

        /// <summary>
        /// TimeModified is the only date with a tick column here. This must run after TimeModified
        /// is set, and it overwrites ITimeModified each time.
        /// </summary>
        public override void ConvertDates()
        {
            ITimeModified = LQDate.GetInt64TicksFromDateTime(TimeModified);
        }

        /// <summary>
        /// Formats ITimeModified back into a string through LQDate and leaves TimeModified
        /// unchanged.
        /// </summary>
        public string UpdatedCalc()
        {
            return LQDate.GetStringFromInt64DateTicks(ITimeModified);

        }

        public string Identifier { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }

        public string InvoicePrefix { get; set; }
        public int InvoiceSerialNumber { get; set; }
        public int SyncPending { get; set; }
        /// <summary>
        /// This is a plain int here but int? on SalesRepServer, so assigning between the two needs
        /// an explicit conversion, and a null has to be mapped to a number.
        /// </summary>
        public int PriceOveride { get; set; }
        public string TimeModified { get; set; }
        public long ITimeModified { get; set; }
        public  int IsDeleted { get; set; }
        public int IsShow { get; set; }
    }

    /// <summary>
    /// Has no GenericItem base and no SyncPending or ITimeModified, so the modification time exists
    /// here only as the TimeModified string.
    /// </summary>
    public class SalesRepServer
    {
        public SalesRepServer() { 
            ID = "";
            Identifier = "";
            Name = "";
            Description = "";
            InvoicePrefix = "";
            InvoiceSerialNumber = 0;
            // PriceOveride starts at 0 rather than null, so a new object reports a value until
            // null is assigned explicitly.
            PriceOveride = 0;
            TimeModified = "";
            IsDeleted = 0;
            IsShow = 0;
        }

        public string ID
        {
            get;
            set;
        }
        public string Identifier
        {
            get;
            set;
        }
        public string Name
        {
            get;
            set;
        }
        public string Description
        {
            get;
            set;
        }
        public string InvoicePrefix
        {
            get;
            set;
        }
        public int InvoiceSerialNumber
        {
            get;
            set;
        }
        public int? PriceOveride
        {
            get;
            set;
        }
        public string TimeModified
        {
            get;
            set;
        }
        public int IsDeleted
        {
            get;
            set;
        }
        public int IsShow
        {
            get;
            set;
        }

    }
}
