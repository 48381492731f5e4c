/*
 * Defines the stop record used by the generic by-name field machinery, plus StopServer, a plain
 * class with a similar set of properties. Stop keeps start, end and modified times both as text
 * and as long numbers. ConvertDates fills all three numbers from the text through LQDate, and the
 * ...Calc methods format the numbers back. Its typed Set and Get overrides route each registered
 * name to its property and pass other names to the base class. StopServer has an ID property, no
 * registrations and no sync or numeric-time fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;
using static System.Net.WebRequestMethods;
using BelraTro.Helpers;
using System.Text.Json.Serialization;
using Microsoft.AspNetCore.Mvc;
using static System.Collections.Specialized.BitVector32;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;

namespace BelraTro.Models
{
    public class Stop : GenericItem
    {
        public Stop()
        {
            m_sTableName = "Stop";

            m_sAPITableName = "Stop";

            m_sHumanReadableName = "Stop";
            m_sHumanReadablePluralName = "Stops";

            // The sync table name is copied from the API name, so changing one literal renames
            // both.
            m_sRadiusSyncTableName = m_sAPITableName;

            // Every property gets a starting value, so string getters return empty text rather
            // than null, and numbers return 0 before any data is loaded.
            RouteId = String.Empty;
            InvoiceId = String.Empty;
            CustomerId = String.Empty;
            DriverId = String.Empty;
            SalesOrderId = String.Empty;
            StartTime = String.Empty;
            lStartTime = 0;
            EndTime = String.Empty;
            lEndTime = 0;
            Notes = String.Empty;
            Status = 0;
            Identifier = String.Empty;
            SyncPending = 0;
            TimeModified = String.Empty;
            /* Prinetro fields*/
            ITimeModified = 0;
            IsDeleted = 0;
            // The registered type decides which accessor pair handles a name. lStartTime, lEndTime
            // and ITimeModified are "long" for the Int64 pair, Status, SyncPending and IsDeleted
            // are "int" for the Int32 pair, and the rest are "string". Adding a field means a new
            // registration plus branches in the matching setter and getter.
            AddField("RouteId", "string");
            AddField("InvoiceId", "string");
            AddField("CustomerId", "string");
            AddField("DriverId", "string");
            AddField("SalesOrderId", "string");
            AddField("StartTime", "string");
            AddField("lStartTime", "long");
            AddField("EndTime", "string");
            AddField("lEndTime", "long");
            AddField("Notes", "string");
            AddField("Status", "int");
            AddField("Identifier", "string");
            AddField("SyncPending", "int");
            AddField("TimeModified", "string");
            AddField("ITimeModified", "long");
            AddField("IsDeleted", "int");
        }

        /* Variable Declarations*/
        public string RouteId { get; set; }

        public string CustomerId { get; set; }

        public string DriverId { get; set; }

        public string SalesOrderId { get; set; }

        public string StartTime { get; set; }

        /// <summary>
        /// Numeric counterpart of StartTime. It is filled by ConvertDates or by SetInt64Value and
        /// is read by StartTimeCalc.
        /// </summary>
        public long lStartTime { get; set; }

        public string EndTime { get; set; }

        /// <summary>
        /// Numeric counterpart of EndTime, filled and read the same way as lStartTime.
        /// </summary>
        public long lEndTime { get; set; }

        public string Notes { get; set; }

        public int Status { get; set; }

        public string Identifier { get; set; }

        public int SyncPending { get; set; }

        public string TimeModified { get; set; }

        public string InvoiceId { get; set; }


        /* Prinetro Fields*/
        public long ITimeModified { get; set; }

        public int IsDeleted { get; set; }


        public override void SetDoubleValue(string sName, double dbValue)
        {
            base.SetDoubleValue(sName, dbValue);
        }
        /// <summary>
        /// Status is an int on Stop, so it is matched here and not in SetStringValue. The separate
        /// ifs mean each check runs, and at most one property is set before the base call.
        /// </summary>
        public override void SetInt32Value(string sName, int nValue)
        {
            if (sName.CompareTo("Status") == 0)
                Status = nValue;

            if (sName.CompareTo("SyncPending") == 0)
                SyncPending = nValue;

            if (sName.CompareTo("IsDeleted") == 0)
                IsDeleted = nValue;
            base.SetInt32Value(sName, nValue);
        }
        /// <summary>
        /// All three long fields are matched with culture-sensitive CompareTo. A value set here
        /// stays only until ConvertDates recomputes it from the text fields.
        /// </summary>
        public override void SetInt64Value(string sName, long lValue)
        {
            if (sName.CompareTo("lStartTime") == 0)
                lStartTime = lValue;
            if (sName.CompareTo("lEndTime") == 0)
                lEndTime = lValue;
            if (sName.CompareTo("ITimeModified") == 0)
                ITimeModified = lValue;

            base.SetInt64Value(sName, lValue);
        }
        /// <summary>
        /// Ten string names are recognized, including StartTime and EndTime. Setting these does not
        /// update lStartTime or lEndTime, which change only when ConvertDates runs.
        /// </summary>
        public override void SetStringValue(string sName, string sValue)
        {
            if (sName.CompareTo("RouteId") == 0)
                RouteId = sValue;
            if (sName.CompareTo("InvoiceId") == 0)
                InvoiceId = sValue;
            if (sName.CompareTo("CustomerId") == 0)
                CustomerId = sValue;
            if (sName.CompareTo("DriverId") == 0)
                DriverId = sValue;
            if (sName.CompareTo("SalesOrderId") == 0)
                SalesOrderId = sValue;
            if (sName.CompareTo("StartTime") == 0)
                StartTime = sValue;
            if (sName.CompareTo("EndTime") == 0)
                EndTime = sValue;
            if (sName.CompareTo("Notes") == 0)
                Notes = sValue;
            if (sName.CompareTo("Identifier") == 0)
                Identifier = sValue;

            if (sName.CompareTo("TimeModified") == 0)
                TimeModified = sValue;
            // The base receives the value whether or not a property matched.
            base.SetStringValue(sName, sValue);

        }
        /// <summary>
        /// Follows the same name order as the setter. Unknown names, including ID, are answered by
        /// the base lookup.
        /// </summary>
        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("RouteId") == 0)
                return RouteId;
            if (sName.CompareTo("InvoiceId") == 0)
                return InvoiceId;
            if (sName.CompareTo("CustomerId") == 0)
                return CustomerId;
            if (sName.CompareTo("DriverId") == 0)
                return DriverId;
            if (sName.CompareTo("SalesOrderId") == 0)
                return SalesOrderId;
            if (sName.CompareTo("StartTime") == 0)
                return StartTime;
            if (sName.CompareTo("EndTime") == 0)
                return EndTime;
            if (sName.CompareTo("Notes") == 0)
                return Notes;
            if (sName.CompareTo("Identifier") == 0)
                return Identifier;
            if (sName.CompareTo("TimeModified") == 0)
                return TimeModified;
            return base.GetStringValue(sName);

        }
        public override double GetDoubleValue(string sName)
        {
            return base.GetDoubleValue(sName);
        }
        public override Int32 GetInt32Value(string sName)
        {
            if (sName.CompareTo("Status") == 0)
                return Status;

            if (sName.CompareTo("SyncPending") == 0)
                return SyncPending;

            if (sName.CompareTo("IsDeleted") == 0)
                return IsDeleted;
            return base.GetInt32Value(sName);
        }
        /// <summary>
        /// Returns the stored numbers as they are. They match the text fields only after
        /// ConvertDates.
        /// </summary>
        public override Int64 GetInt64Value(string sName)
        {
            if (sName.CompareTo("lStartTime") == 0)
                return lStartTime;
            if (sName.CompareTo("lEndTime") == 0)
                return lEndTime;
            if (sName.CompareTo("ITimeModified") == 0)
                return ITimeModified;
            return base.GetInt64Value(sName);
        }
        /// <summary>
        /// Recomputes all three numeric times from their text forms in one pass, so it must run
        /// after StartTime, EndTime and TimeModified are loaded. Any numbers set directly
        /// beforehand are overwritten.
        /// </summary>
        public override void ConvertDates()
        {
            lStartTime = LQDate.GetInt64TicksFromDateTime(StartTime);
            lEndTime = LQDate.GetInt64TicksFromDateTime(EndTime);
            ITimeModified = LQDate.GetInt64TicksFromDateTime(TimeModified);
        }
        /// <summary>
        /// Formats lStartTime through LQDate, so it reflects the numeric field rather than the
        /// StartTime text.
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
    /// Holds a flat set of stop properties with an ID and no link to GenericItem. It keeps only the
    /// text times, so no tick conversion applies to it.
    /// </summary>
    public class StopServer
    {
        /// <summary>
        /// Initializes every property, so none reads as null. Status and IsDeleted start at 0.
        /// </summary>
        public StopServer() 
        {
            ID = String.Empty;
            RouteId = String.Empty;
            CustomerId = String.Empty;
            DriverId = String.Empty;
            SalesOrderId = String.Empty;
            StartTime = String.Empty;
            EndTime = String.Empty;
            Notes = String.Empty;
            Status = 0;
            Identifier = String.Empty;
            TimeModified = String.Empty;
            InvoiceId = String.Empty;
            IsDeleted = 0;

        }

        /// <summary>
        /// Stop declares no property with this name, so it is the one member here without a Stop
        /// counterpart.
        /// </summary>
        public string ID { get; set; }

        public string RouteId { get; set; }

        public string CustomerId { get; set; }

        public string DriverId { get; set; }

        public string SalesOrderId { get; set; }

        public string StartTime { get; set; }

        public string EndTime { get; set; }

        public string Notes { get; set; }

        public int Status { get; set; }

        public string Identifier { get; set; }

        public string TimeModified { get; set; }

        public string InvoiceId { get; set; }

        public int IsDeleted { get; set; }

    }
}
