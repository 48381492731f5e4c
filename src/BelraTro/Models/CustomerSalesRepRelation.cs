/*
 * Maps a customer-to-territory relation record between named-field access and typed properties.
 * The constructor sets the table names and registers each field with its type. The Set*Value
 * methods store a value in the matching property by exact name and then always pass it on to the
 * base class. The Get*Value methods return the property or fall back to the base. ConvertDates
 * turns the TimeModified string into ITimeModified ticks, UpdatedCalc turns ticks back into a
 * string, and CustomerSalesRepRelationServer is a plain property holder with ID and the synced
 * fields but no SyncPending or ITimeModified.
 */
using System;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using BelraTro.Helpers;

namespace BelraTro.Models
{
    public class CustomerSalesRepRelation : GenericItem
    {
        public string TypeCode { get; set; }
        public string TerritoryId { get; set; }
        public string CustomerId { get; set; }
        public string Identifier { get; set; }
        public int SyncPending { get; set; }
        public int IsDeleted { get; set; }
        public string TimeModified { get; set; }
        /// <summary>
        /// Tick form of TimeModified; it stays 0 until ConvertDates or SetInt64Value fills it, and
        /// it is what UpdatedCalc reads.
        /// </summary>
        public long ITimeModified { get; set; }

        public CustomerSalesRepRelation()
        {
            m_sTableName = "CustomerSalesRepRelation";
            m_sAPITableName = "CustomerSalesRepRelation";
            m_sHumanReadableName = "Customer Sales Rep Relation";
            m_sHumanReadablePluralName = "Customer Sales Rep Relation";
            // Copies the API name, so this line must follow the m_sAPITableName assignment; moved
            // above it, it would copy the value from before this constructor set it.
            m_sRadiusSyncTableName = m_sAPITableName;
            // Empty-string defaults keep GetStringValue from returning null for a fresh record;
            // only an explicit null passed to SetStringValue makes one null.
            TypeCode = "";
            TerritoryId = "";
            CustomerId = "";
            Identifier = "";
            SyncPending = 0;
            IsDeleted = 0;
            TimeModified = "";
            ITimeModified = 0;


            // The type given for each name here ("string", "int", "long") decides which typed
            // getter and setter below handles it, so a field added here needs a branch in the
            // matching pair.
            AddField("TypeCode", "string");
            AddField("TerritoryId", "string");
            AddField("CustomerId", "string");
            AddField("Identifier", "string");
            AddField("SyncPending", "int");
            AddField("IsDeleted", "int");
            AddField("TimeModified", "string");
            AddField("ITimeModified", "long");
        }


        /// <summary>
        /// Names are matched with string.CompareTo, a case-sensitive culture comparison, so
        /// "syncPending" matches nothing here. Example: ("IsDeleted", 1) sets IsDeleted to 1 and
        /// then still reaches base.SetInt32Value. A null sName throws NullReferenceException at the
        /// first CompareTo.
        /// </summary>
        public override void SetInt32Value(string sName, int nValue)
        {
            if (sName.CompareTo("SyncPending") == 0)
            {
                try { SyncPending = nValue; }
                catch (Exception) { }
            }
            if (sName.CompareTo("IsDeleted") == 0)
            {
                try { IsDeleted = nValue; }
                catch (Exception) { }
            }

            // Runs for every name, matched or not, so the base sees each value too.
            base.SetInt32Value(sName, nValue);
        }

        public override void SetInt64Value(string sName, long lValue)
        {
            if (sName.CompareTo("ITimeModified") == 0)
            {
                try { ITimeModified = lValue; }
                catch (Exception) { }
            }
            base.SetInt64Value(sName, lValue);
        }
        public override void SetStringValue(string sName, string sValue)
        {
            if (sName.CompareTo("TypeCode") == 0)
            {
                try { TypeCode = sValue; }
                catch (Exception) { }
            }
            if (sName.CompareTo("TerritoryId") == 0)
            {
                try { TerritoryId = sValue; }
                catch (Exception) { }
            }
            if (sName.CompareTo("CustomerId") == 0)
            {
                try { CustomerId = sValue; }
                catch (Exception) { }
            }
            if (sName.CompareTo("Identifier") == 0)
            {
                try { Identifier = sValue; }
                catch (Exception) { }
            }
            if (sName.CompareTo("TimeModified") == 0)
            {
                try { TimeModified = sValue; }
                catch (Exception) { }
            }

            base.SetStringValue(sName, sValue);
        }
        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("TypeCode") == 0)
                return TypeCode;
            if (sName.CompareTo("TerritoryId") == 0)
                return TerritoryId;
            if (sName.CompareTo("CustomerId") == 0)
                return CustomerId;
            if (sName.CompareTo("Identifier") == 0)
                return Identifier;
            if (sName.CompareTo("TimeModified") == 0)
                return TimeModified;

            return base.GetStringValue(sName);
        }
        /// <summary>
        /// No double fields here; every double lookup goes to the base.
        /// </summary>
        public override double GetDoubleValue(string sName)
        {
            return base.GetDoubleValue(sName);
        }

        public override int GetInt32Value(string sName)
        {
            if (sName.CompareTo("SyncPending") == 0)
                return SyncPending;
            if (sName.CompareTo("IsDeleted") == 0)
                return IsDeleted;
            return base.GetInt32Value(sName);
        }
        public override long GetInt64Value(string sName)
        {
            if (sName.CompareTo("ITimeModified") == 0)
                return ITimeModified;
            return base.GetInt64Value(sName);
        }
        /// <summary>
        /// Reads TimeModified, so call it after that string is set, such as after
        /// SetStringValue("TimeModified", ...); a later change to TimeModified leaves ITimeModified
        /// stale until this runs again.
        /// </summary>
        public override void ConvertDates()
        {
            ITimeModified = LQDate.GetInt64TicksFromDateTime(TimeModified);
        }

        /// <summary>
        /// Reverse of ConvertDates: formats the stored ticks back into a string and leaves
        /// TimeModified unchanged.
        /// </summary>
        public string UpdatedCalc()
        {
            return LQDate.GetStringFromInt64DateTicks(ITimeModified);
        }
    }


    /// <summary>
    /// Holds the relation's fields plus ID, without SyncPending or ITimeModified; every property
    /// starts non-null, so an untouched instance carries empty strings and 0.
    /// </summary>
    public class CustomerSalesRepRelationServer
    {
        public string ID { get; set; }
        public string TypeCode { get; set; }
        public string TerritoryId { get; set; }
        public string CustomerId { get; set; }
        public string Identifier { get; set; }
        public int IsDeleted { get; set; }
        public string TimeModified { get; set; }

        public CustomerSalesRepRelationServer()
        {
            ID = "";
            TypeCode = "";
            TerritoryId = "";
            CustomerId = "";
            Identifier = "";
            IsDeleted = 0;
            TimeModified = "";
        }
    }
}
