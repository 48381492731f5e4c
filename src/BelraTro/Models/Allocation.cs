/*
 * Describes one allocation record kept in a local table and exchanged with an API table of the
 * same name. The constructor sets the table names, gives every string an empty value and every
 * number zero, and registers each stored column with a type string. The typed Get and Set methods
 * map a column name onto the matching property, so code that knows only a name and its registered
 * type can read or write it. ConvertDates turns the three text timestamps into tick counts in the
 * long columns, and UpdatedCalc turns the modified ticks back into text. AllocationServer carries
 * the same values without the tick columns.
 */
using Newtonsoft.Json;
using BelraTro.Helpers;
using SQLite;
using System;

using BelraTro.Models;

namespace BelraTro.Models
{
        public class Allocation : GenericItem
        {
                public Allocation()
                {
                        m_sTableName = "Allocation";
                        m_sAPITableName = "Allocation";
                        m_sHumanReadableName = "Allocation";
                        m_sHumanReadablePluralName = "Allocations";

                        // Copies the API name as it stands at this point, so the two names are
                        // equal only because the API name is assigned first.
                        m_sRadiusSyncTableName = m_sAPITableName;


                        // Strings start empty rather than null, so the string getters return a
                        // value before anything is loaded. lStartDate and lEndDate are not set
                        // here and stay at the long default of zero until ConvertDates or
                        // SetInt64Value fills them.
                        CustomerId = String.Empty;
                        WarehouseId = String.Empty;
                        TerritoryId = String.Empty;
                        ProductId = String.Empty;
                        AllocatedQty = 0.0;
                        Identifier = String.Empty;
                        TimeModified = String.Empty;
                        StartDate = String.Empty;
                        EndDate = String.Empty;
                        ITimeModified = 0;
                        SoldQty = 0.0;
                        IsDeleted = 0;
                        



                        SyncPending = 0;

                        // Each type string matches the accessor pair that serves the name:
                        // "string" uses the string pair, "double" the double pair, "int" the Int32
                        // pair and "long" the Int64 pair. A column added here needs a branch in
                        // its matching pair below, or calls for it fall through to the base class.
                        AddField("CustomerId", "string");
                        AddField("WarehouseId", "string");
                        AddField("TerritoryId", "string");
                        AddField("ProductId", "string");
                        AddField("AllocatedQty", "double");
                        AddField("Identifier", "string");
                        AddField("TimeModified", "string");
                        AddField("EndDate", "string");
                        AddField("StartDate", "string");
                        // The two tick columns have no counterpart in the server shape;
                        // ConvertDates derives them from StartDate and EndDate.
                        AddField("lStartDate", "long");
                        AddField("lEndDate", "long");
                        AddField("ITimeModified", "long");
                        AddField("SoldQty", "double");
                        AddField("IsDeleted", "int");
                        AddField("SyncPending", "int");
                }

               /// <summary>
               /// Each setter stores into the matching property and then still calls the base
               /// setter with the same name and value, whether or not a name matched. The
               /// comparison is culture-sensitive but not case-insensitive, so a name that differs
               /// only in case sets nothing here.
               /// </summary>
               public override void SetDoubleValue(string sName, double dbValue)
               {
                        if (sName.CompareTo("AllocatedQty") == 0)
                                AllocatedQty = dbValue;
                        if (sName.CompareTo("SoldQty") == 0)
                                SoldQty = dbValue;
                        base.SetDoubleValue(sName, dbValue);
                }
                public override void SetInt32Value(string sName, int nValue)
               {
                        if (sName.CompareTo("IsDeleted") == 0)
                                IsDeleted = nValue;
                        if (sName.CompareTo("SyncPending") == 0)
                                SyncPending = nValue;
                        base.SetInt32Value(sName, nValue);
                }
                public override void SetInt64Value(string sName, long lValue)
               {
                        if (sName.CompareTo("ITimeModified") == 0)
                                ITimeModified = lValue;
                        if (sName.CompareTo("lStartDate") == 0)
                                lStartDate = lValue;
                        if (sName.CompareTo("lEndDate") == 0)
                                lEndDate = lValue;
                        base.SetInt64Value(sName, lValue);
                }
                public override void SetStringValue(string sName, string sValue)
               {
                        if (sName.CompareTo("CustomerId") == 0)
                                CustomerId = sValue;
                        if (sName.CompareTo("WarehouseId") == 0)
                                WarehouseId = sValue;
                        if (sName.CompareTo("TerritoryId") == 0)
                                TerritoryId = sValue;
                        if (sName.CompareTo("ProductId") == 0)
                                ProductId = sValue;
                        if (sName.CompareTo("Identifier") == 0)
                                Identifier = sValue;
                        if (sName.CompareTo("TimeModified") == 0)
                                TimeModified = sValue;
                        if (sName.CompareTo("StartDate") == 0)
                                StartDate = sValue;
                        if (sName.CompareTo("EndDate") == 0)
                                EndDate = sValue;
                        base.SetStringValue(sName, sValue);
                }

                /// <summary>
                /// Getters return on the first matching name and ask the base class only when none
                /// matches, so an unknown name gets whatever the base returns.
                /// </summary>
                public override string GetStringValue(string sName)
               {
                        if (sName.CompareTo("CustomerId") == 0)
                                return CustomerId;
                        if (sName.CompareTo("WarehouseId") == 0)
                                return WarehouseId;
                        if (sName.CompareTo("TerritoryId") == 0)
                                return TerritoryId;
                        if (sName.CompareTo("ProductId") == 0)
                                return ProductId;
                        if (sName.CompareTo("Identifier") == 0)
                                return Identifier;
                        if (sName.CompareTo("TimeModified") == 0)
                                return TimeModified;
                        if (sName.CompareTo("StartDate") == 0)
                                return StartDate;
                        if (sName.CompareTo("EndDate") == 0)
                                return EndDate;
                        return base.GetStringValue(sName);
                }
                public override double GetDoubleValue(string sName)
               {
                        if (sName.CompareTo("AllocatedQty") == 0)
                                return AllocatedQty;
                        if (sName.CompareTo("SoldQty") == 0)
                                return SoldQty;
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
                /// <summary>
                /// The long columns come straight from their properties, which hold zero until
                /// ConvertDates or SetInt64Value has run.
                /// </summary>
                public override long GetInt64Value(string sName)
               {
                        if (sName.CompareTo("ITimeModified") == 0)
                                return ITimeModified;
                        if (sName.CompareTo("lStartDate") == 0)
                                return lStartDate;
                        if (sName.CompareTo("lEndDate") == 0)
                                return lEndDate;
                        return base.GetInt64Value(sName);
                }


                /// <summary>
                /// Refreshes all three tick columns from their text forms. Call it after the string
                /// dates are set and before the long columns are read or stored, or the ticks keep
                /// stale or zero values.
                /// </summary>
                public override void ConvertDates()
                {
                        ITimeModified = LQDate.GetInt64TicksFromDateTime(TimeModified);
                        lStartDate = LQDate.GetInt64TicksFromDateTime(StartDate);
                        lEndDate = LQDate.GetInt64TicksFromDateTime(EndDate);
                }

                /// <summary>
                /// Formats ITimeModified, not the TimeModified string, so the result reflects the
                /// ticks as last converted. If TimeModified changes and ConvertDates has not run
                /// since, this still shows the old time.
                /// </summary>
                public string UpdatedCalc()
                {
                        return LQDate.GetStringFromInt64DateTicks(ITimeModified);
                }

                public string CustomerId { get; set; }
                public string WarehouseId { get; set; }
                public string TerritoryId { get; set; }
                public string ProductId { get; set; }
                public double AllocatedQty { get; set; }
                public double SoldQty { get; set; }
                public string StartDate { get; set; }
                public long lStartDate { get; set; }
                public string EndDate { get; set; }
                public long lEndDate { get; set; }
                public string Identifier { get; set; }
                public string TimeModified { get; set; }
                public long ITimeModified { get; set; }

                public int SyncPending { get; set; }
                public int IsDeleted { get; set; }
                
        }
}

namespace BelraTro.Models
{
    /// <summary>
    /// Server-side shape of an allocation: it keeps the dates as text and has an ID but no tick
    /// columns, and because it has no constructor its string properties start null.
    /// </summary>
    public class AllocationServer
    {
        public string ID { get; set; }
        public string CustomerId { get; set; }
        public string WarehouseId { get; set; }
        public string TerritoryId { get; set; }
        public string ProductId { get; set; }
        public double AllocatedQty { get; set; }
        public double SoldQty { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string Identifier { get; set; }
        public string TimeModified { get; set; }
        public int SyncPending { get; set; }
        public int IsDeleted { get; set; }

    }
}
