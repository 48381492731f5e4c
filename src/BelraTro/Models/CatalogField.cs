/*
 * Links a catalog to a product custom field and carries a DisplayOrder number, stored in the
 * CatalogField table under the same API and sync name. The constructor empties the id strings,
 * zeroes the numbers and registers eight columns. The typed name-keyed accessors route each
 * registered name to its property and pass other names to the base class. ConvertDates keeps
 * ITimeModified in step with the TimeModified text, and UpdatedCalc formats those ticks back.
 * CatalogFieldServer is the server shape, with an ID and without SyncPending or the tick column.
 */
using BelraTro.Helpers;
using SQLite;
using System;



namespace BelraTro.Models
{
        public class CatalogField : GenericItem
        {
                public CatalogField()
                {
                        m_sTableName = "CatalogField";
                        m_sAPITableName = "CatalogField";
                        m_sHumanReadableName = "Catalog Field";
                        m_sHumanReadablePluralName = "Catalog Fields";

                        // Assigned after m_sAPITableName, so both hold the same table name.
                        m_sRadiusSyncTableName = m_sAPITableName;


                        CatalogId = String.Empty;
                        ProductCustomFieldId = String.Empty;
                        DisplayOrder = 0;
                        Identifier = String.Empty;
                        SyncPending = 0;
                        TimeModified = String.Empty;
                        ITimeModified = 0;
                        IsDeleted = 0;
                        



                        AddField("CatalogId", "string");
                        AddField("ProductCustomFieldId", "string");
                        // DisplayOrder is registered as an int, so it is read and written through
                        // the Int32 accessors, not the string ones.
                        AddField("DisplayOrder", "int");
                        AddField("Identifier", "string");
                        AddField("SyncPending", "int");
                        AddField("TimeModified", "string");
                        AddField("ITimeModified", "long");
                        AddField("IsDeleted", "int");
                }

                /// <summary>
                /// Setting by name updates the property for a match and forwards to the base setter
                /// for matched and unmatched names alike.
                /// </summary>
                public override void SetInt32Value(string sName, int nValue)
                {                        
                        if (sName.CompareTo("SyncPending") == 0)
                                SyncPending = nValue;
                        if (sName.CompareTo("DisplayOrder") == 0)
                                DisplayOrder = nValue;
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
                /// The two id columns are plain strings stored exactly as given, including empty or
                /// null values.
                /// </summary>
                public override void SetStringValue(string sName, string sValue)
                {
                        if (sName.CompareTo("CatalogId") == 0)
                                CatalogId = sValue;
                        if (sName.CompareTo("ProductCustomFieldId") == 0)
                                ProductCustomFieldId = sValue;
                        if (sName.CompareTo("Identifier") == 0)
                                Identifier = sValue;
                        if (sName.CompareTo("TimeModified") == 0)
                                TimeModified = sValue;


                        base.SetStringValue(sName, sValue);
                }

                public override string GetStringValue(string sName)
                {
                        if (sName.CompareTo("CatalogId") == 0)
                                return CatalogId;
                        if (sName.CompareTo("ProductCustomFieldId") == 0)
                                return ProductCustomFieldId;
                        if (sName.CompareTo("Identifier") == 0)
                                return Identifier;
                        if (sName.CompareTo("TimeModified") == 0)
                                return TimeModified;
                        return base.GetStringValue(sName);
                }

                /// <summary>
                /// ITimeModified is the only long column here.
                /// </summary>
                public override long GetInt64Value(string sName)
                {
                        if (sName.CompareTo("ITimeModified") == 0)
                                return ITimeModified;
                        return base.GetInt64Value(sName);
                }
                public override int GetInt32Value(string sName)
                {
                        if (sName.CompareTo("SyncPending") == 0)
                                return SyncPending;
                        if (sName.CompareTo("DisplayOrder") == 0)
                                return DisplayOrder;
                        if (sName.CompareTo("IsDeleted") == 0)
                                return IsDeleted;

                        return base.GetInt32Value(sName);
                }

                /// <summary>
                /// Call this after TimeModified is set, because setting the text by name leaves the
                /// ticks unchanged.
                /// </summary>
                public override void ConvertDates()
                {
                        ITimeModified = LQDate.GetInt64TicksFromDateTime(TimeModified);
                }
                /// <summary>
                /// Reflects ITimeModified, which is TimeModified as of the last ConvertDates call.
                /// </summary>
                public string UpdatedCalc()
                {
                        return LQDate.GetStringFromInt64DateTicks(ITimeModified);
                }

                public string CatalogId { get; set; }
                public string ProductCustomFieldId { get; set; }
                public int DisplayOrder { get; set; }
                public string Identifier { get; set; }
                public int SyncPending { get; set; }
                public string TimeModified { get; set; }
                public long ITimeModified { get; set; }
                public int IsDeleted { get; set; }                
        }
}

namespace BelraTro.Models
{
    /// <summary>
    /// Server shape of a catalog field, with an ID but without SyncPending or the tick column.
    /// </summary>
    public class CatalogFieldServer
    {
        public string ID { get; set; }
        public string CatalogId { get; set; }
        public string ProductCustomFieldId { get; set; }
        public string Identifier { get; set; }
        public int DisplayOrder { get; set; }
        public string TimeModified { get; set; }
        public int IsDeleted { get; set; }        

        /// <summary>
        /// The constructor empties every string and zeroes DisplayOrder and IsDeleted.
        /// </summary>
        public CatalogFieldServer()
        {
            ID = string.Empty;
            CatalogId = string.Empty;
            ProductCustomFieldId = string.Empty;
            DisplayOrder = 0;
            Identifier = string.Empty;
            TimeModified = string.Empty;
            IsDeleted = 0;            
     
        }

    }
}
