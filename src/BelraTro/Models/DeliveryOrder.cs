/*
 * Defines a delivery order record in two shapes. DeliveryOrder is a GenericItem that registers its
 * columns with AddField and exposes each one through name-keyed typed getters and setters.
 * DeliveryOrderServer is a plain property bag with the same business fields plus ID, but no sync
 * flag or tick values. Generic code can read and write a DeliveryOrder knowing only a column name
 * and its registered type. The string dates are the source for the long tick columns: ConvertDates
 * fills lDeliveryDate and ITimeModified from DeliveryDate and TimeModified, and the Calc methods
 * turn those ticks back into strings.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using SQLite;
using BelraTro.Helpers;

namespace BelraTro.Models
{
    public class DeliveryOrder : GenericItem
    {
        /// <summary>
        /// The GenericItem constructor has already registered ID by the time this body runs, so the
        /// field list ends up as ID followed by the nine columns below, in this order. Every
        /// property gets a non-null default, so the string getters return "" rather than null on a
        /// fresh object.
        /// </summary>
        public DeliveryOrder()
        {
            m_sTableName = "DeliveryOrder";
            m_sAPITableName = "DeliveryOrder";
            m_sHumanReadableName = "Delivery Order";
            m_sHumanReadablePluralName = "Delivery Orders";

            // Copies the API name, so this line must stay after the m_sAPITableName assignment;
            // placed above it, the sync name would be null.
            m_sRadiusSyncTableName = m_sAPITableName;

            StopID = "";
            DeliveryDate = "";
            lDeliveryDate = 0;
            OrderNumber = "";
            DeliveryStatus = 0;
            SyncPending = 0;
            TimeModified = "";
            ITimeModified = 0;
            IsDeleted = 0;

            // The type string given here is what GetFieldType returns for the column; for example,
            // GetFieldType("lDeliveryDate") yields "long". It should agree with the typed getter
            // and setter that handle the same name.
            AddField("StopID", "string");
            AddField("DeliveryDate", "string");
            AddField("lDeliveryDate", "long");
            AddField("OrderNumber", "string");
            AddField("DeliveryStatus", "int");
            AddField("SyncPending", "int");
            AddField("TimeModified", "string");
            AddField("ITimeModified", "long");
            AddField("IsDeleted", "int");
        }

        public string StopID { get; set; }

        public string DeliveryDate { get; set; }

        public long lDeliveryDate { get; set; }

        public string OrderNumber { get; set; }

        public int DeliveryStatus { get; set; }

        public int SyncPending { get; set; }

        public string TimeModified { get; set; }

        public long ITimeModified { get; set; }

        public int IsDeleted { get; set; }

        /// <summary>
        /// This type has no double columns, so every name passes straight to the base, which
        /// ignores it.
        /// </summary>
        public override void SetDoubleValue(string sName, double dbValue)
        {
            base.SetDoubleValue(sName, dbValue);
        }

        /// <summary>
        /// Names are matched exactly and case-sensitively with CompareTo, and sName must not be
        /// null. The tests are independent ifs and the base call always runs afterwards, so
        /// SetInt32Value("DeliveryStatus", 3) stores 3 and then reaches the base no-op. An unknown
        /// name changes nothing.
        /// </summary>
        public override void SetInt32Value(string sName, int nValue)
        {
            if (sName.CompareTo("DeliveryStatus") == 0)
            {
                DeliveryStatus = nValue;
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
            if (sName.CompareTo("lDeliveryDate") == 0)
            {
                lDeliveryDate = lValue;
            }
            if (sName.CompareTo("ITimeModified") == 0)
            {
                ITimeModified = lValue;
            }
            base.SetInt64Value(sName, lValue);
        }
        /// <summary>
        /// A matched name is stored here, and the call still continues to GenericItem, which
        /// handles "ID" and forwards the rest.
        /// </summary>
        public override void SetStringValue(string sName, string sValue)
        {
            if (sName.CompareTo("StopID") == 0)
            {
                StopID = sValue;
            }
            if (sName.CompareTo("DeliveryDate") == 0)
            {
                DeliveryDate = sValue;
            }
            if (sName.CompareTo("OrderNumber") == 0)
            {
                OrderNumber = sValue;
            }
            if (sName.CompareTo("TimeModified") == 0)
            {
                TimeModified = sValue;
            }
            base.SetStringValue(sName, sValue);
        }

        /// <summary>
        /// Returns on the first match. Names not listed fall to GenericItem, which answers "ID" and
        /// returns "" for anything else.
        /// </summary>
        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("StopID") == 0)
            {
                return StopID;
            }
            if (sName.CompareTo("DeliveryDate") == 0)
            {
                return DeliveryDate;
            }
            if (sName.CompareTo("OrderNumber") == 0)
            {
                return OrderNumber;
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
        /// An unknown name returns 0 from the base, which cannot be told apart from a stored 0.
        /// </summary>
        public override int GetInt32Value(string sName)
        {
            if (sName.CompareTo("DeliveryStatus") == 0)
            {
                return DeliveryStatus;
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
            if (sName.CompareTo("lDeliveryDate") == 0)
            {
                return lDeliveryDate;
            }
            if (sName.CompareTo("ITimeModified") == 0)
            {
                return ITimeModified;
            }
            return base.GetInt64Value(sName);
        }

        /// <summary>
        /// Call this after DeliveryDate and TimeModified are set; otherwise the tick columns keep
        /// their old values (0 on a new object). The strings themselves are left unchanged.
        /// </summary>
        public override void ConvertDates()
        {
            lDeliveryDate = LQDate.GetInt64TicksFromDateTime(DeliveryDate);
            ITimeModified = LQDate.GetInt64TicksFromDateTime(TimeModified);
        }

        /// <summary>
        /// Formats ITimeModified, so the result reflects the last ConvertDates or SetInt64Value
        /// call, not a later edit to TimeModified.
        /// </summary>
        public string UpdatedCalc()
        {
            return LQDate.GetStringFromInt64DateTicks(ITimeModified);
        }
        public string DeliveryDateCalc()
        {
            return LQDate.GetStringFromInt64DateTicks(lDeliveryDate);
        }
    }

    /// <summary>
    /// Carries the same order data as DeliveryOrder, with ID as an ordinary property. It has no
    /// field registry, SyncPending or tick columns, so its dates stay as strings.
    /// </summary>
    public class DeliveryOrderServer
    {
        public DeliveryOrderServer()
        {
            ID = "";
            StopID = "";
            DeliveryDate = "";
            OrderNumber = "";
            DeliveryStatus = 0;
            TimeModified = "";
            IsDeleted = 0;
        }

        public string ID { get; set; }

        public string StopID { get; set; }

        public string DeliveryDate { get; set; }

        public string OrderNumber { get; set; }

        public int DeliveryStatus { get; set; }

        public string TimeModified { get; set; }

        public int IsDeleted { get; set; }
    }
}
