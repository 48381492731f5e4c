/*
 * Defines a route record, stored and sent under the table name "Route". A route ties a territory
 * and a user to a start and end time, a status code and an identifier. DeliveryRoute is a
 * GenericItem whose twelve registered columns are reached by name through the typed accessors, and
 * RouteServer mirrors the business fields plus ID as a plain class. Three string times have long
 * tick twins: ConvertDates fills lStartTime, lEndTime and ITimeModified from StartTime, EndTime
 * and TimeModified, and the three Calc methods format those ticks back into strings.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using SQLite;
using BelraTro.Helpers;

namespace BelraTro.Models
{
    public class DeliveryRoute : GenericItem
    {
        /// <summary>
        /// The table and API names differ from the class name, so lookups by table name must use
        /// "Route", not "DeliveryRoute".
        /// </summary>
        public DeliveryRoute()
        {
            m_sTableName = "Route";
            m_sAPITableName = "Route";
            m_sHumanReadableName = "Route";
            m_sHumanReadablePluralName = "Routes";

            m_sRadiusSyncTableName = m_sAPITableName;

            TerritoryId = "";
            UserId = "";
            StartTime = "";
            lStartTime = 0;
            EndTime = "";
            lEndTime = 0;
            Status = 0;
            Identifier = "";
            SyncPending = 0;
            TimeModified = "";
            ITimeModified = 0;
            IsDeleted = 0;

            // With ID registered first by GenericItem, the list holds thirteen entries. The order
            // here decides which entry GetFieldType finds first, which matters only if a name is
            // added twice.
            AddField("TerritoryId", "string");
            AddField("UserId", "string");
            AddField("StartTime", "string");
            AddField("lStartTime", "long");
            AddField("EndTime", "string");
            AddField("lEndTime", "long");
            AddField("Status", "int");
            AddField("Identifier", "string");
            AddField("SyncPending", "int");
            AddField("TimeModified", "string");
            AddField("ITimeModified", "long");
            AddField("IsDeleted", "int");
        }

        public string TerritoryId { get; set; }

        public string UserId { get; set; }

        public string StartTime { get; set; }

        public long lStartTime { get; set; }

        public string EndTime { get; set; }

        public long lEndTime { get; set; }

        public int Status { get; set; }

        public string Identifier { get; set; }

        public int SyncPending { get; set; }

        public string TimeModified { get; set; }

        public long ITimeModified { get; set; }

        public int IsDeleted { get; set; }
        /// <summary>
        /// A route has no double columns, so this override only forwards.
        /// </summary>
        public override void SetDoubleValue(string sName, double dbValue)
        {
            base.SetDoubleValue(sName, dbValue);
        }

        /// <summary>
        /// Status is handled as a plain int, and its values are not checked here. For example,
        /// SetInt32Value("Status", 2) sets Status, fails the other two tests, and then reaches the
        /// base call.
        /// </summary>
        public override void SetInt32Value(string sName, int nValue)
        {
            if (sName.CompareTo("Status") == 0)
            {
                Status = nValue;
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
        /// <summary>
        /// The tick columns can be set directly here, bypassing ConvertDates, but a later
        /// ConvertDates call overwrites them from the strings.
        /// </summary>
        public override void SetInt64Value(string sName, long lValue)
        {
            if (sName.CompareTo("lStartTime") == 0)
            {
                lStartTime = lValue;
            }
            if (sName.CompareTo("lEndTime") == 0)
            {
                lEndTime = lValue;
            }
            if (sName.CompareTo("ITimeModified") == 0)
            {
                ITimeModified = lValue;
            }
            base.SetInt64Value(sName, lValue);
        }
        /// <summary>
        /// Identifier is tested last, but each test is independent, so their order has no effect.
        /// Every call ends in GenericItem.SetStringValue.
        /// </summary>
        public override void SetStringValue(string sName, string sValue)
        {
            if (sName.CompareTo("TerritoryId") == 0)
            {
                TerritoryId = sValue;
            }
            if (sName.CompareTo("UserId") == 0)
            {
                UserId = sValue;
            }
            if (sName.CompareTo("StartTime") == 0)
            {
                StartTime = sValue;
            }
            if (sName.CompareTo("EndTime") == 0)
            {
                EndTime = sValue;
            }
            if (sName.CompareTo("TimeModified") == 0)
            {
                TimeModified = sValue;
            }
            if (sName.CompareTo("Identifier") == 0)
            {
                Identifier = sValue;
            }
            base.SetStringValue(sName, sValue);
        }

        /// <summary>
        /// Unknown names, including the long and int columns, fall to GenericItem and come back as
        /// "" unless the name is "ID".
        /// </summary>
        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("TerritoryId") == 0)
            {
                return TerritoryId;
            }
            if (sName.CompareTo("UserId") == 0)
            {
                return UserId;
            }
            if (sName.CompareTo("StartTime") == 0)
            {
                return StartTime;
            }
            if (sName.CompareTo("EndTime") == 0)
            {
                return EndTime;
            }
            if (sName.CompareTo("TimeModified") == 0)
            {
                return TimeModified;
            }
            if (sName.CompareTo("Identifier") == 0)
            {
                return Identifier;
            }
            return base.GetStringValue(sName);
        }

        public override double GetDoubleValue(string sName)
        {
            return base.GetDoubleValue(sName);
        }

        public override int GetInt32Value(string sName)
        {
            if (sName.CompareTo("Status") == 0)
            {
                return Status;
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
            if (sName.CompareTo("lStartTime") == 0)
            {
                return lStartTime;
            }
            if (sName.CompareTo("lEndTime") == 0)
            {
                return lEndTime;
            }
            if (sName.CompareTo("ITimeModified") == 0)
            {
                return ITimeModified;
            }
            return base.GetInt64Value(sName);
        }

        /// <summary>
        /// Recomputes all three tick columns from their strings in one pass, replacing any tick
        /// value set directly through SetInt64Value. Call this after the string times are loaded.
        /// </summary>
        public override void ConvertDates()
        {
            lStartTime = LQDate.GetInt64TicksFromDateTime(StartTime);
            lEndTime = LQDate.GetInt64TicksFromDateTime(EndTime);
            ITimeModified = LQDate.GetInt64TicksFromDateTime(TimeModified);
        }
        /// <summary>
        /// Like EndTimeCalc and UpdatedCalc, this reads only the tick field, so it shows the value
        /// from the last conversion.
        /// </summary>
        public string StartTimeCalc()
        {
            return LQDate.GetStringFromInt64DateTicks(lStartTime);
        }
        public string EndTimeCalc()
        {
            return LQDate.GetStringFromInt64DateTicks(lEndTime);
        }
        public string UpdatedCalc()
        {
            return LQDate.GetStringFromInt64DateTicks(ITimeModified);
        }
    }
    /// <summary>
    /// Named RouteServer to match the "Route" table. It keeps times as strings and has no tick or
    /// SyncPending fields.
    /// </summary>
    public class RouteServer
    {
        public RouteServer()
        {
            ID = "";
            TerritoryId = "";
            UserId = "";
            StartTime = "";
            EndTime = "";
            Status = 0;
            Identifier = "";
            TimeModified = "";
            IsDeleted = 0;
        }

        public string ID { get; set; }

        public string TerritoryId { get; set; }

        public string UserId { get; set; }

        public string StartTime { get; set; }

        public string EndTime { get; set; }

        public int Status { get; set; }

        public string Identifier { get; set; }

        public string TimeModified { get; set; }

        public int IsDeleted { get; set; }
    }
}
