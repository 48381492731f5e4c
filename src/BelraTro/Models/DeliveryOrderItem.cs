/*
 * Defines a single line of a delivery order. DeliveryOrderItem links to its order through
 * DeliveryOrderID and names a product, a package and a quantity. As a GenericItem it registers its
 * columns and exposes them through name-keyed typed accessors; Quantity is the one column served
 * by the double pair. DeliveryOrderItemServer is a plain counterpart holding the same fields plus
 * ID, without SyncPending or ITimeModified. ConvertDates derives ITimeModified from TimeModified,
 * and UpdatedCalc formats it back.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using SQLite;
using BelraTro.Helpers;

namespace BelraTro.Models
{
    public class DeliveryOrderItem : GenericItem
    {
        /// <summary>
        /// After the base constructor adds ID, the list reads ID, DeliveryOrderID, ProductID,
        /// PackageID, Quantity and so on. GetFieldType("Quantity") walks this list and returns
        /// "double" at the fifth entry.
        /// </summary>
        public DeliveryOrderItem()
        {
            m_sTableName = "DeliveryOrderItem";
            m_sAPITableName = "DeliveryOrderItem";
            m_sHumanReadableName = "Delivery Order Item";
            m_sHumanReadablePluralName = "Delivery Order Items";

            m_sRadiusSyncTableName = m_sAPITableName;

            DeliveryOrderID = "";
            ProductID = "";
            PackageID = "";
            Quantity = 0;
            SyncPending = 0;
            TimeModified = "";
            ITimeModified = 0;
            IsDeleted = 0;

            AddField("DeliveryOrderID", "string");
            AddField("ProductID", "string");
            AddField("PackageID", "string");
            // Registered as "double" to match the Quantity property type and the SetDoubleValue
            // and GetDoubleValue overrides below.
            AddField("Quantity", "double");
            AddField("SyncPending", "int");
            AddField("TimeModified", "string");
            AddField("ITimeModified", "long");
            AddField("IsDeleted", "int");
        }

        public string DeliveryOrderID { get; set; }

        public string ProductID { get; set; }

        public string PackageID { get; set; }

        public double Quantity { get; set; }

        public int SyncPending { get; set; }

        public string TimeModified { get; set; }

        public long ITimeModified { get; set; }

        public int IsDeleted { get; set; }

        public override void SetInt32Value(string sName, int nValue)
        {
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
        /// Quantity is stored exactly as given, including zero or negative values, with no range
        /// check. Any other name goes to the base no-op.
        /// </summary>
        public override void SetDoubleValue(string sName, double dbValue)
        {
            if (sName.CompareTo("Quantity") == 0)
            {
                Quantity = dbValue;
            }
            base.SetDoubleValue(sName, dbValue);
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
        /// Each matching name is copied into its property, and the call then continues to
        /// GenericItem, so "ID" is handled too even though it is not tested here.
        /// </summary>
        public override void SetStringValue(string sName, string sValue)
        {
            if (sName.CompareTo("DeliveryOrderID") == 0)
            {
                DeliveryOrderID = sValue;
            }
            if (sName.CompareTo("ProductID") == 0)
            {
                ProductID = sValue;
            }
            if (sName.CompareTo("PackageID") == 0)
            {
                PackageID = sValue;
            }
            if (sName.CompareTo("TimeModified") == 0)
            {
                TimeModified = sValue;
            }
            base.SetStringValue(sName, sValue);
        }

        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("DeliveryOrderID") == 0)
            {
                return DeliveryOrderID;
            }
            if (sName.CompareTo("ProductID") == 0)
            {
                return ProductID;
            }
            if (sName.CompareTo("PackageID") == 0)
            {
                return PackageID;
            }
            if (sName.CompareTo("TimeModified") == 0)
            {
                return TimeModified;
            }
            return base.GetStringValue(sName);
        }

        /// <summary>
        /// An unmatched name yields 0.0 from the base.
        /// </summary>
        public override double GetDoubleValue(string sName)
        {
            if (sName.CompareTo("Quantity") == 0)
            {
                return Quantity;
            }
            return base.GetDoubleValue(sName);
        }

        public override int GetInt32Value(string sName)
        {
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
        /// On this type only the modification time has a tick twin. Call this after TimeModified is
        /// set.
        /// </summary>
        public override void ConvertDates()
        {
            ITimeModified = LQDate.GetInt64TicksFromDateTime(TimeModified);
        }

        public string UpdatedCalc()
        {
            return LQDate.GetStringFromInt64DateTicks(ITimeModified);
        }
    }
    /// <summary>
    /// Keeps Quantity as a double, like the local type. Here ID is a plain string rather than a
    /// SQLite primary key.
    /// </summary>
    public class DeliveryOrderItemServer
    {
        public DeliveryOrderItemServer()
        {
            ID = "";
            DeliveryOrderID = "";
            ProductID = "";
            PackageID = "";
            Quantity = 0;
            TimeModified = "";
            IsDeleted = 0;
        }

        public string ID { get; set; }

        public string DeliveryOrderID { get; set; }

        public string ProductID { get; set; }

        public string PackageID { get; set; }

        public double Quantity { get; set; }

        public string TimeModified { get; set; }

        public int IsDeleted { get; set; }
    }
}
