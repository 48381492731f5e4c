/*
 * Represents a catalog entry tied to a customer and a territory by id strings, stored in the
 * Catalog table and exchanged under the same API and sync name. The constructor empties the
 * strings, zeroes the numbers and registers ten columns with their type strings. Name-keyed
 * accessors route each column to its property by the registered type, and unmatched names go to
 * the base class. ConvertDates derives ITimeModified from the TimeModified text and UpdatedCalc
 * formats it back. CatalogServer is the server shape, with an ID and without the sync and tick
 * fields.
 */
using BelraTro.Helpers;
using SQLite;
using System;



namespace BelraTro.Models
{
        public class Catalog : GenericItem
        {
                public Catalog()
                {
                        m_sTableName = "Catalog";
                        m_sAPITableName = "Catalog";
                        m_sHumanReadableName = "Catalog";
                        m_sHumanReadablePluralName = "Catalogs";

                        // Assigned after the API name, so both names hold "Catalog".
                        m_sRadiusSyncTableName = m_sAPITableName;


                        Name = String.Empty;
                        Identifier = String.Empty;
                        CustomerId = String.Empty;
                        TerritoryId = String.Empty;
                        Status = 0;
                        SyncPending = 0;
                        TimeModified = String.Empty;
                        ITimeModified = 0;
                        // Status and IsDefault are plain ints that start at zero; nothing in this
                        // class restricts their range.
                        IsDefault = 0;
                        IsDeleted = 0;
                        



                        AddField("Name", "string");
                        AddField("Identifier", "string");
                        AddField("CustomerId", "string");
                        AddField("TerritoryId", "string");
                        AddField("Status", "int");
                        AddField("SyncPending", "int");
                        AddField("TimeModified", "string");
                        // ITimeModified is registered as its own long column, so it is stored next
                        // to the text form and has to be kept in step through ConvertDates.
                        AddField("ITimeModified", "long");
                        AddField("IsDefault", "int");
                        AddField("IsDeleted", "int");
                }

                /// <summary>
                /// Each int setter writes the property for a matching name and then always calls
                /// the base setter as well.
                /// </summary>
                public override void SetInt32Value(string sName, int nValue)
                {                        
                        if (sName.CompareTo("Status")==0)
                                Status = nValue;
                        if (sName.CompareTo("SyncPending") == 0)
                                SyncPending = nValue;
                        if (sName.CompareTo("IsDefault") == 0)
                                IsDefault = nValue;
                        if (sName.CompareTo("IsDeleted") == 0)
                                IsDeleted = nValue;

                        base.SetInt32Value(sName, nValue);
                }
                public override void SetInt64Value(string sName, long lValue)
                {                        
                        if (sName.CompareTo("ITimeModified") == 0)
                                ITimeModified = lValue;
                        base.SetInt64Value(sName, lValue);
                }
                /// <summary>
                /// Matching is exact, so an unrecognised name changes no property here and only
                /// reaches the base setter.
                /// </summary>
                public override void SetStringValue(string sName, string sValue)
                {
                        if (sName.CompareTo("Name") == 0)
                                Name = sValue;
                        if (sName.CompareTo("Identifier") == 0)
                                Identifier = sValue;
                        if (sName.CompareTo("TimeModified") == 0)
                                TimeModified = sValue;
                        if (sName.CompareTo("CustomerId") == 0)
                                CustomerId = sValue;
                        if (sName.CompareTo("TerritoryId") == 0)
                                TerritoryId = sValue;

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
                        if (sName.CompareTo("CustomerId") == 0)
                                return CustomerId;
                        if (sName.CompareTo("TerritoryId") == 0)
                                return TerritoryId;
                        return base.GetStringValue(sName);
                }
                /// <summary>
                /// ITimeModified is the only long column in this class; any other name is answered
                /// by the base class.
                /// </summary>
                public override long GetInt64Value(string sName)
                {
                        if (sName.CompareTo("ITimeModified") == 0)
                                return ITimeModified;
                        return base.GetInt64Value(sName);
                }
                public override int GetInt32Value(string sName)
                {
                        if (sName.CompareTo("Status")== 0)
                                return Status;
                        if (sName.CompareTo("SyncPending") == 0)
                                return SyncPending;
                        if (sName.CompareTo("IsDefault") == 0)
                                return IsDefault;
                        if (sName.CompareTo("IsDeleted") == 0)
                                return IsDeleted;

                        return base.GetInt32Value(sName);
                }

                /// <summary>
                /// Recomputes ITimeModified from the current TimeModified text. Run it after
                /// TimeModified changes, because SetStringValue does not update the ticks.
                /// </summary>
                public override void ConvertDates()
                {
                        ITimeModified = LQDate.GetInt64TicksFromDateTime(TimeModified);
                }

                /// <summary>
                /// Produces text from the stored ticks, so it agrees with TimeModified only after
                /// ConvertDates has run.
                /// </summary>
                public string UpdatedCalc()
                {
                        return LQDate.GetStringFromInt64DateTicks(ITimeModified);
                }


                public string Name { get; set; }
                public string Identifier { get; set; }
                public string CustomerId { get; set; }
                public string TerritoryId { get; set; }
                public int Status { get; set; }

                public int SyncPending { get; set; }
                public string TimeModified { get; set; }
                public long ITimeModified { get; set; }
                public int IsDefault { get; set; }
                public int IsDeleted { get; set; }
                
        }
}

namespace BelraTro.Models
{
    /// <summary>
    /// Server shape of a catalog: the constructor empties every string and zeroes Status and
    /// IsDeleted, while IsDefault stays at the int default of zero.
    /// </summary>
    public class CatalogServer
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string Identifier { get; set; }
        public string CustomerId { get; set; }
        public string TerritoryId { get; set; }
        public int Status { get; set; }
        public string TimeModified { get; set; }
        public int IsDefault { get; set; }
        public int IsDeleted { get; set; }

        public CatalogServer()
        {
            ID = string.Empty;
            Name = string.Empty;
            Identifier = string.Empty;
            CustomerId = string.Empty;
            TerritoryId = string.Empty;
            Status = 0;
            TimeModified = String.Empty;
            IsDeleted = 0;
        }
    }
}
