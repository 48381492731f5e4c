/*
 * Holds a customer price list entry as a GenericItem, exposing its columns both as typed
 * properties and by name. The constructor sets the table names and starting values and registers
 * each column with a type tag. The setter overrides copy a matching value into its property and
 * always forward to the base, while the getters return on a match and otherwise defer to the base.
 * ConvertDates derives ITimeModified from the string TimeModified, and UpdatedCalc formats that
 * long back into text.
 */
using BelraTro.Helpers;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.NetworkInformation;
using System.Numerics;

namespace BelraTro.Models
{
    public class CustomerPriceList : GenericItem
    {
        public CustomerPriceList()
        {
            // The sync table name is copied from the API name, so it must be assigned after
            // m_sAPITableName.
            m_sTableName = "CustomerPriceList";
            m_sAPITableName = "CustomerPriceList";
            m_sHumanReadableName = "CustomerPriceList";
            m_sHumanReadablePluralName = "CustomerPriceLists";
            m_sRadiusSyncTableName = m_sAPITableName;

            CustomerId = string.Empty;
            TerritoryId = string.Empty;
            ProductId = string.Empty;
            PriceListId = string.Empty;
            Identifier = string.Empty;
            TimeModified = string.Empty;            
            ITimeModified = 0;
            IsDeleted = 0;
            SyncPending = 0;
            Price = 0;
            // Each tag selects the accessor pair that serves the name: Price through the double
            // pair, ITimeModified through Int64, IsDeleted and SyncPending through Int32, and the
            // rest through the string pair.
            AddField("CustomerId", "string");
            AddField("TerritoryId", "string");
            AddField("ProductId", "string");
            AddField("PriceListId", "string");
            AddField("Identifier", "string");
            AddField("PackageId", "string");
            AddField("TimeModified", "string");
            AddField("ITimeModified", "long");
            AddField("IsDeleted", "int");
            AddField("SyncPending", "int");
            AddField("Price", "double");
        }

        /// <summary>
        /// Price is the only double column. The base still receives the call after a match, so
        /// SetDoubleValue("Price", 9.5) sets Price to 9.5 and then forwards ("Price", 9.5).
        /// </summary>
        public override void SetDoubleValue(string sName, double dbValue)
        {
            if (sName.CompareTo("Price") == 0)
            {
                Price = dbValue;
            }

            base.SetDoubleValue(sName, dbValue);
        }
        public override void SetInt32Value(string sName, int nValue)
        {
            if (sName.CompareTo("IsDeleted") == 0)
            {
                IsDeleted = nValue;
            }
            if (sName.CompareTo("SyncPending") == 0)
            {
                SyncPending = nValue;
            }

            base.SetInt32Value(sName, nValue);
        }

        /// <summary>
        /// Writes the long directly and leaves TimeModified unchanged, so the two can disagree
        /// until ConvertDates runs.
        /// </summary>
        public override void SetInt64Value(string sName, long lValue)
        {
            if(sName.CompareTo("ITimeModified") == 0)
            {
                ITimeModified = lValue;
            }

            base.SetInt64Value(sName, lValue);
        }

        /// <summary>
        /// Uses separate ifs, so every comparison runs for each call. At most one property is
        /// assigned since the names are distinct, and a null sName throws at the first CompareTo.
        /// </summary>
        public override void SetStringValue(string sName, string sValue)
        {
            if (sName.CompareTo("CustomerId") == 0)
            {
                CustomerId = sValue;
            }
            if (sName.CompareTo("TerritoryId") == 0)
            {
                TerritoryId = sValue;
            }
            if (sName.CompareTo("PriceListId") == 0)
            {
                PriceListId = sValue;
            }
            if (sName.CompareTo("ProductId") == 0)
            {
                ProductId = sValue;
            }
            if (sName.CompareTo("PackageId") == 0)
            {
                PackageId = sValue;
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
        /// Returns the string column on the first match. Names not listed here, such as "Price" or
        /// "ITimeModified", fall through to the base getter.
        /// </summary>
        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("CustomerId") == 0)
            {
                return CustomerId;
            }
            if (sName.CompareTo("TerritoryId") == 0)
            {
                return TerritoryId;
            }
            if (sName.CompareTo("PriceListId") == 0)
            {
                return PriceListId;
            }
            if (sName.CompareTo("ProductId") == 0)
            {
                return ProductId;
            }
            if (sName.CompareTo("PackageId") == 0)
            {
                return PackageId;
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
            if (sName.CompareTo("Price") == 0)
            {
                return Price;
            }

            return base.GetDoubleValue(sName);
        }
        /// <summary>
        /// SyncPending and IsDeleted are answered here; every other name goes to the base.
        /// </summary>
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
        /// Overwrites ITimeModified from TimeModified through LQDate. Run it after TimeModified is
        /// final, or the long value lags behind the string.
        /// </summary>
        public override void ConvertDates()
        {
            ITimeModified = LQDate.GetInt64TicksFromDateTime(TimeModified);
        }

        /// <summary>
        /// Formats the stored ITimeModified, not TimeModified. The text reflects the last
        /// ConvertDates or SetInt64Value call.
        /// </summary>
        public string UpdatedCalc() {
            return LQDate.GetStringFromInt64DateTicks(ITimeModified);
        }

        /// <summary>
        /// These auto-properties are the storage behind the named accessors above.
        /// </summary>
        public string CustomerId { get; set; }
        public string TerritoryId { get; set; }
        public string ProductId { get; set; }
        public string PriceListId { get; set; }
        public string PackageId { get; set; }
        public double Price { get; set; }        
        public string Identifier { get; set; }
        public string TimeModified { get; set; }        
        public long ITimeModified { get; set; }
        public int SyncPending { get; set; }
        public int IsDeleted { get; set; }
    }
}
