/*
 * Stores a customer-to-driver relation with a route position as a named-field record. The
 * constructor names the tables, sets defaults and registers eight fields. The typed Set*Value
 * methods write the matching property and then always forward to the base class. The Get*Value
 * methods return the property or defer to the base, and ConvertDates and UpdatedCalc convert
 * between the TimeModified string and ITimeModified ticks.
 */
using System;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using BelraTro.Helpers;

namespace BelraTro.Models
{
    public class CustomerShippingMethodRelation : GenericItem
    {
        public string DriverId { get; set; }
        public string CustomerId { get; set; }
        /// <summary>
        /// An int handled by the Int32 accessors; nothing here orders or validates it, so any int,
        /// negatives included, is kept as given.
        /// </summary>
        public int RouteSequence { get; set; }
        public string Identifier { get; set; }
        public string TimeModified { get; set; }

        public long ITimeModified { get; set; }

        public int IsDeleted { get; set; }

        public int SyncPending { get; set; }

        public CustomerShippingMethodRelation()
        {
            m_sTableName = "CustomerShippingMethodRelation";
            m_sAPITableName = "CustomerShippingMethodRelation";
            m_sHumanReadableName = "Customer ShippingMethod Relation";
            m_sHumanReadablePluralName = "Customer ShippingMethod Relations";
            // Copies the API name, so it has to follow the m_sAPITableName assignment.
            m_sRadiusSyncTableName = m_sAPITableName;
            DriverId = "";
            CustomerId = "";
            RouteSequence = 0;
            Identifier = "";
            TimeModified = "";
            ITimeModified = 0;
            IsDeleted = 0;
            SyncPending = 0;

            // Registration comes after the defaults in this class, and each registered name has a
            // branch in the accessor pair of its type.
            AddField("DriverId", "string");
            AddField("CustomerId", "string");
            AddField("RouteSequence", "int");
            AddField("Identifier", "string");
            AddField("TimeModified", "string");
            AddField("ITimeModified", "long");
            AddField("IsDeleted", "int");
            AddField("SyncPending", "int");
        }
        public override void SetDoubleValue(string sName, double dbValue)
        {
            base.SetDoubleValue(sName, dbValue);
        }

        /// <summary>
        /// Example: ("RouteSequence", 3) sets RouteSequence to 3, no other branch matches, and the
        /// base gets the same pair. "routeSequence" would only reach the base, because CompareTo is
        /// case-sensitive.
        /// </summary>
        public override void SetInt32Value(string sName, int nValue)
        {
            if (sName.CompareTo("RouteSequence") == 0)
            {
                try { RouteSequence = nValue; }
                catch (Exception) { }
            }

            if (sName.CompareTo("IsDeleted") == 0)
            {
                try { IsDeleted = nValue; }
                catch (Exception) { }
            }

            if (sName.CompareTo("SyncPending") == 0)
            {
                try { SyncPending = nValue; }
                catch (Exception) { }
            }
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
            if (sName.CompareTo("DriverId") == 0)
            {
                try { DriverId = sValue; }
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

            // Forwards every call, including ones that already set a property above.
            base.SetStringValue(sName, sValue);
        }
        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("DriverId") == 0)
                return DriverId;
            if (sName.CompareTo("CustomerId") == 0)
                return CustomerId;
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

        /// <summary>
        /// The properties answer for the three int names; any other name goes to
        /// base.GetInt32Value.
        /// </summary>
        public override int GetInt32Value(string sName)
        {
            if (sName.CompareTo("RouteSequence") == 0)
                return RouteSequence;
            if (sName.CompareTo("IsDeleted") == 0)
                return IsDeleted;
            if (sName.CompareTo("SyncPending") == 0)
                return SyncPending;

            return base.GetInt32Value(sName);
        }
        public override long GetInt64Value(string sName)
        {
            if (sName.CompareTo("ITimeModified") == 0)
                return ITimeModified;
            return base.GetInt64Value(sName);
        }

        /// <summary>
        /// Depends on TimeModified being set first; a later SetStringValue("TimeModified", ...)
        /// leaves ITimeModified stale until this runs again.
        /// </summary>
        public override void ConvertDates()
        {
            ITimeModified = LQDate.GetInt64TicksFromDateTime(TimeModified);
        }

        /// <summary>
        /// Reverse of ConvertDates; it reads ITimeModified and changes neither property.
        /// </summary>
        public string UpdatedCalc()
        {
            return LQDate.GetStringFromInt64DateTicks(ITimeModified);
        }
    }
}
