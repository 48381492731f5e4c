/*
 * Holds four quantity figures for a ProductId, together with identifier, location and bin text, as
 * a GenericItem whose values can be reached either as typed properties or by field name. The
 * constructor sets the table names, sets strings to empty and numbers to zero, and registers each
 * field name with a type tag. The typed Set and Get overrides then map those names onto the
 * properties and fall back to GenericItem for anything they do not handle. Each date is kept
 * twice, as a string and as a long. ConvertDates fills the long from the string, and the Calc
 * methods turn the long back into text.
 */
using System;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Authorization;
using Microsoft.EntityFrameworkCore;
using BelraTro.Helpers;
using System.Security.Claims;

namespace BelraTro.Models
{
    public class ItemSite : GenericItem
    {
        public ItemSite()
        {
            // Required Variables
            m_sTableName = "ItemSite";
            m_sAPITableName = "ItemSite";
            // Both sync names end up as "ItemSite", because this copies the API table name after
            // the line above has set it.
            m_sRadiusSyncTableName = m_sAPITableName;
            m_sHumanReadableName = "Item Site";
            m_sHumanReadablePluralName = "Item Sites";
            // Defaults
            ProductId = "";
            QtyOnHand = 0;
            ReserveQty = 0;
            QtyOnOrder = 0;
            QtyOnSalesOrder = 0;
            NextDeliveryDate = "";
            lNextDeliveryDate = 0;
            Identifier = "";
            Location = "";
            Bin = "";
            TimeModified = "";
            ITimeModified = 0;
            SyncPending = 0;
            IsDeleted = 0;

            // Define our class fields - these are used to move data
            // around the system
            AddField("AccountId", "string");
            // AccountId, registered on the line above, has no property and no case in any override
            // here, so access to it by name goes straight to the GenericItem accessors. The other
            // tags match the overrides that handle each name: "double" for the four quantities,
            // "long" for the two tick values and "int" for the two flags.
            AddField("ProductId", "string");
            AddField("QtyOnHand", "double");
            AddField("ReserveQty", "double");
            AddField("QtyOnOrder", "double");
            AddField("QtyOnSalesOrder", "double");
            AddField("NextDeliveryDate", "string");
            AddField("lNextDeliveryDate", "long");
            AddField("Identifier", "string");
            AddField("Location", "string");
            AddField("Bin", "string");
            AddField("TimeModified", "string");
            AddField("ITimeModified", "long");
            AddField("SyncPending", "int");
            AddField("IsDeleted", "int");
        }
        // Public Functions
        //
        // SetDoubleValue
        public override void SetDoubleValue(string sName, double dbValue)
        {
            // These are separate if statements rather than an else-if chain, so every case is
            // tested even after a match. Because the names are distinct, at most one property
            // changes. The base call at the end runs for every name, matched or not, so
            // GenericItem also receives the value. A null sName throws at the first CompareTo.
            if (sName.CompareTo("QtyOnHand") == 0)
            {
                QtyOnHand = dbValue;
            }
            if (sName.CompareTo("ReserveQty") == 0)
            {
                ReserveQty = dbValue;
            }
            if (sName.CompareTo("QtyOnOrder") == 0)
            {
                QtyOnOrder = dbValue;
            }
            if (sName.CompareTo("QtyOnSalesOrder") == 0)
            {
                QtyOnSalesOrder = dbValue;
            }
            base.SetDoubleValue(sName, dbValue);
        }
        // SetInt32Value
        public override void SetInt32Value(string sName, Int32 nValue)
        {
            // As with the doubles, a matched flag is stored here and is then passed on to the base
            // as well.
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
        // SetInt64Value
        public override void SetInt64Value(string sName, long lValue)
        {
            if (sName.CompareTo("lNextDeliveryDate") == 0)
            {
                lNextDeliveryDate = lValue;
            }
            if (sName.CompareTo("ITimeModified") == 0)
            {
                ITimeModified = lValue;
            }
            base.SetInt64Value(sName, lValue);
        }
        // SetStringValue
        public override void SetStringValue(string sName, string sValue)
        {
            // ProductId is stored in the property and then handed to the base by the final call. A
            // registered name with no case here, such as AccountId, reaches only the base.
            if (sName.CompareTo("ProductId")==0)
            {
                ProductId = sValue;
            }
            if (sName.CompareTo("NextDeliveryDate") == 0)
            {
                NextDeliveryDate = sValue;
            }
            if (sName.CompareTo("Identifier") == 0)
            {
                Identifier = sValue;
            }
            if (sName.CompareTo("Location") == 0)
            {
                Location = sValue;
            }
            if (sName.CompareTo("Bin") == 0)
            {
                Bin = sValue;
            }
            if (sName.CompareTo("TimeModified") == 0)
            {
                TimeModified = sValue;
            }
            base.SetStringValue(sName, sValue);
        }
        // GetStringValue
        public override string GetStringValue(string sName)
        {
            // Unlike the setters, these lookups stop at the first match and return the property
            // without asking the base, and only names that match nothing fall through.
            // String.CompareTo uses a culture-sensitive comparison that is case-sensitive, so
            // "productid" matches nothing here and goes to the base.
            if (sName.CompareTo("ProductId") == 0)
            {
                return (ProductId);
            }
            else if (sName.CompareTo("NextDeliveryDate") == 0)
            {
                return (NextDeliveryDate);
            }
            else if (sName.CompareTo("Identifier") == 0)
            {
                return (Identifier);
            }
            else if (sName.CompareTo("Location") == 0)
            {
                return (Location);
            }
            else if (sName.CompareTo("Bin") == 0)
            {
                return (Bin);
            }
            else if (sName.CompareTo("TimeModified") == 0)
            {
                return (TimeModified);
            }
            return (base.GetStringValue(sName));
        }
        public override double GetDoubleValue(string sName)
        {
            // For example, GetDoubleValue("ReserveQty") fails the QtyOnHand test, matches the
            // second test and returns ReserveQty. A name such as "QtyOnHandX" matches none of the
            // four and returns whatever the base yields.
            if (sName.CompareTo("QtyOnHand") == 0)
            {
                return (QtyOnHand);
            }
            else if (sName.CompareTo("ReserveQty") == 0)
            {
                return (ReserveQty);
            }
            else if (sName.CompareTo("QtyOnOrder") == 0)
            {
                return (QtyOnOrder);
            }
            else if (sName.CompareTo("QtyOnSalesOrder") == 0)
            {
                return (QtyOnSalesOrder);
            }
            return (base.GetDoubleValue(sName));
        }
        // GetInt32Value
        public override Int32 GetInt32Value(string sName)
        {
            if (sName.CompareTo("SyncPending") == 0)
            {
                return (SyncPending);
            }
            else if (sName.CompareTo("IsDeleted") == 0)
            {
                return (IsDeleted);
            }
            return (base.GetInt32Value(sName));
        }
        // GetInt64Value
        public override long GetInt64Value(string sName)
        {
            // Only the two tick values are answered here. Any other long name goes to the base.
            if (sName.CompareTo("lNextDeliveryDate") == 0)
            {
                return (lNextDeliveryDate);
            }
            else if (sName.CompareTo("ITimeModified") == 0)
            {
                return (ITimeModified);
            }
            return (base.GetInt64Value(sName));
        }
        // Override when outside code may be trying to send date values
        // in a non-int64 way to an int64 function
        //
        // ConvertDates
        public override void ConvertDates()
        {
            // Both long fields are overwritten from their string twins, which replaces anything
            // set earlier through SetInt64Value. Call this after the strings are filled if the
            // longs are to reflect them.
            lNextDeliveryDate = LQDate.GetInt64TicksFromDateTime(NextDeliveryDate);
            ITimeModified = LQDate.GetInt64TicksFromDateTime(TimeModified);
        }
        // Non-API public functions
        //
        // NextDeliveryDateCalc
        public string NextDeliveryDateCalc()
        {
            // Goes the other way from ConvertDates, turning the stored ticks into text through
            // LQDate. The result therefore follows lNextDeliveryDate, not the current
            // NextDeliveryDate string, if the string changed and ConvertDates was not called
            // again.
            return (LQDate.GetStringFromInt64DateTicks(lNextDeliveryDate));
        }
        // UpdatedCalc
        public string UpdatedCalc()
        {
            // Formats ITimeModified the same way, so it shows the last converted or directly set
            // tick value.
            return (LQDate.GetStringFromInt64DateTicks(ITimeModified));
        }
        // Public Variables
        public string InventorySiteId { get; set; }
        public string ProductId { get; set; }
        public double QtyOnHand { get; set; }
        public double ReserveQty { get; set; }
        public double QtyOnOrder { get; set; }
        public double QtyOnSalesOrder { get; set; }
        public string NextDeliveryDate { get; set; }
        public long lNextDeliveryDate { get; set; }
        public string Identifier { get; set; }
        public string Location { get; set; }
        public string Bin { get; set; }
        public string TimeModified { get; set; }
        public long ITimeModified { get; set; }
        public int SyncPending { get; set; }
        public int IsDeleted { get; set; }
    }
}
