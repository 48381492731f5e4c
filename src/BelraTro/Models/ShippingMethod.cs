/*
 * Models a shipping method record for the GenericItem base, with a name, description, invoice
 * prefix and two serial numbers. The constructor sets the table names, the non-null defaults and
 * the column registrations. The typed accessors map each registered name to its property and then
 * forward to the base class. ConvertDates and UpdatedCalc move TimeModified to and from its tick
 * value. ShippingMethodServer is the plain shape of the record, without SyncPending or the tick
 * column.
 */
using System;
using BelraTro.Helpers;

namespace BelraTro.Models
{
    public class ShippingMethod : GenericItem
    {
        public ShippingMethod()
        {

            m_sTableName = "ShippingMethod";
            m_sAPITableName = "ShippingMethod";
            m_sHumanReadableName = "ShippingMethod";
            m_sHumanReadablePluralName = "ShippingMethod";
            // The sync table name copies the API name, so this line must stay after
            // m_sAPITableName is assigned.
            m_sRadiusSyncTableName = m_sAPITableName;
            Name = "";
            Identifier = "";
            Description = "";
            InvoicePrefix = "";
            InvoiceSerialNumber = 0;
            CreditMemoSerialNumber = 0;
            TimeModified = "";
            ITimeModified = 0L;
            SyncPending = 0;
            IsDeleted = 0;
            // Ten columns are registered. The two serial numbers are "int", so they are handled
            // only by the Int32 accessors, and no column is a double.
            AddField("Name", "string");
            AddField("Identifier", "string");
            AddField("Description", "string");
            AddField("TimeModified", "string");
            AddField("InvoiceSerialNumber", "int");
            AddField("CreditMemoSerialNumber", "int");
            AddField("InvoicePrefix", "string");
            AddField("SyncPending", "int");
            AddField("ITimeModified", "long");
            AddField("IsDeleted", "int");
        }

        /// <summary>
        /// No double column exists here, so the value goes straight to the base class.
        /// </summary>
        public override void SetDoubleValue(string sName, double dbValue)
        {
            base.SetDoubleValue(sName, dbValue);
        }
        /// <summary>
        /// The four int columns are each checked on their own, and the pair is then always passed
        /// to the base class. For example, ("CreditMemoSerialNumber", 7) sets that property to 7
        /// and also reaches base.SetInt32Value.
        /// </summary>
        public override void SetInt32Value(string sName, int nValue)
        {
            if (sName.CompareTo("InvoiceSerialNumber") == 0)
            {
                InvoiceSerialNumber = nValue;
            }
            if (sName.CompareTo("CreditMemoSerialNumber") == 0)
            {
                CreditMemoSerialNumber = nValue;
            }
            if (sName.CompareTo("SyncPending") == 0)
            {
                SyncPending = nValue;
            }
            if (sName.CompareTo("IsDeleted") == 0)
            {
                IsDeleted = nValue;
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
        /// Handles the five string columns, InvoicePrefix included. A null sName throws on the
        /// first CompareTo.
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
            if (sName.CompareTo("TimeModified") == 0)
            {
                TimeModified = sValue;
            }
            if (sName.CompareTo("InvoicePrefix") == 0)
            {
                InvoicePrefix = sValue;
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
            if (sName.CompareTo("TimeModified") == 0)
            {
                return TimeModified;
            }
            if (sName.CompareTo("InvoicePrefix") == 0)
            {
                return InvoicePrefix;
            }
            return base.GetStringValue(sName);
        }
        public override double GetDoubleValue(string sName)
        {
            return base.GetDoubleValue(sName);
        }
        /// <summary>
        /// Serves the same four names as SetInt32Value, so the two lists have to be kept in step.
        /// </summary>
        public override int GetInt32Value(string sName)
        {
            if (sName.CompareTo("InvoiceSerialNumber") == 0)
            {
                return InvoiceSerialNumber;
            }
            if (sName.CompareTo("CreditMemoSerialNumber") == 0)
            {
                return CreditMemoSerialNumber;
            }
            if (sName.CompareTo("SyncPending") == 0)
            {
                return SyncPending;
            }
            if (sName.CompareTo("IsDeleted") == 0)
            {
                return IsDeleted;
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
        /// Must run after TimeModified is set. It replaces any ITimeModified value written directly
        /// through SetInt64Value.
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

        public int SyncPending { get; set; }
        public string Name { get; set; }
        public string Identifier { get; set; }
        public string Description { get; set; }
        public string TimeModified { get; set; }
        public long ITimeModified { get; set; }
        public string InvoicePrefix { get; set; }
        public int InvoiceSerialNumber { get; set; }
        public int CreditMemoSerialNumber { get; set; }
        public int IsDeleted { get; set; }

    }
    /// <summary>
    /// Has no GenericItem base, so no name-based accessors apply, and the modification time exists
    /// here only as the TimeModified string.
    /// </summary>
    public class ShippingMethodServer
    {
        /// <summary>
        /// The defaults mirror those of ShippingMethod, with "" for ID and 0 for both serial
        /// numbers.
        /// </summary>
        public ShippingMethodServer() { 
            ID = "";
            Name = "";
            Identifier = "";
            Description = "";
            TimeModified = "";
            InvoicePrefix = "";
            InvoiceSerialNumber = 0;
            CreditMemoSerialNumber = 0;
            IsDeleted = 0;
    }
        public string ID
        {
            get;
            set;
        }
        public string Name
        {
            get;
            set;
        }
        public string Identifier
        {
            get;
            set;
        }
        public string Description
        {
            get;
            set;
        }
        public string TimeModified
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
        public int CreditMemoSerialNumber
        {
            get;
            set;
        }
        public int IsDeleted
        {
            get;
            set;
        }
    }
}
