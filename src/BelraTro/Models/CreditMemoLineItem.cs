/*
 * Holds one credit memo line as a GenericItem record whose columns can be read and written by name
 * as well as through the typed properties. The constructor sets the table names, gives every
 * property an empty or zero value and registers each column with a type tag through AddField. Each
 * Set…Value override copies a named value into its matching property and then always forwards the
 * same call to the base class. Each Get…Value override returns the property on a match and
 * otherwise defers to the base. ConvertDates rebuilds the two long date columns from their string
 * forms, so it has to run after those strings are set.
 */
using BelraTro.Helpers;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.NetworkInformation;
using System.Numerics;

namespace BelraTro.Models
{
    public class CreditMemoLineItem: GenericItem
    {
        public CreditMemoLineItem()
        {
            // The table name and the API name are the same here. The sync table name is copied
            // from m_sAPITableName, so that copy must stay below the API assignment or it would
            // pick up the earlier value.
            m_sTableName = "CreditMemoLineItem";
            m_sAPITableName = "CreditMemoLineItem";
            m_sHumanReadableName = "Credit Memo Line Item";
            m_sHumanReadablePluralName = "Credit Memo Line Items";            
            m_sRadiusSyncTableName = m_sAPITableName;

            // Every property starts at "" or 0, including those declared as string?. A fresh line
            // read through the getters therefore gives empty values rather than null.
            CreditMemoId = "";
            ProductId = "";
            PackageId = "";
            ItemQuantity = 0;
            ItemRate = 0;
            ItemAmount = 0;
            PriceListId = "";
            Price = 0;
            TxnDate = "";
            lTxnDate = 0;
            Status = 0;
            Identifier = "";
            SyncPending = 0;
            IsDeleted = 0;
            TimeModified = "";            
            CreditMemoNotes = "";
            ITimeModified = 0;

            // Each type tag matches the accessor pair that serves the name: "double" columns go
            // through Get/SetDoubleValue, "long" through the Int64 pair, "int" through the Int32
            // pair and "string" through the string pair. A new column has to be added here and to
            // both overrides of its type.
            AddField("CreditMemoId", "string");
            AddField("ProductId", "string");
            AddField("PackageId", "string");
            AddField("ItemQuantity", "double");
            AddField("ItemRate", "double");
            AddField("ItemAmount", "double");
            AddField("PriceListId", "string");
            AddField("Price", "double");
            AddField("TxnDate", "string");
            // lTxnDate is the long counterpart of TxnDate. It is filled by ConvertDates or by
            // SetInt64Value("lTxnDate", …).
            AddField("lTxnDate", "long");
            AddField("Status", "int");
            AddField("Identifier", "string");
            AddField("SyncPending", "int");
            AddField("IsDeleted", "int");
            AddField("TimeModified", "string");           
            AddField("CreditMemoNotes", "string");
            AddField("ITimeModified", "long");
        }        
        
        /// <summary>
        /// Names are matched with string.CompareTo, which is culture-sensitive and case-sensitive,
        /// so "price" matches nothing, and a null sName throws before any test. The tests are
        /// separate ifs rather than else-ifs, so every one runs, and the base call happens whether
        /// or not a name matched. For example, SetDoubleValue("ItemRate", 2.5) sets ItemRate to 2.5
        /// and then passes ("ItemRate", 2.5) on to base.SetDoubleValue.
        /// </summary>
        public override void SetDoubleValue(string sName, double dbValue)
        {
            if (sName.CompareTo("Price") == 0)
            {
                Price = dbValue;
            }
            if (sName.CompareTo("ItemQuantity") == 0) {
                ItemQuantity = dbValue;
            }
            if (sName.CompareTo("ItemRate") == 0) {
                ItemRate = dbValue;
            }
            // ItemAmount is stored exactly as given. Nothing in this class derives it from
            // ItemQuantity and ItemRate, so changing either of those leaves ItemAmount as it was.
            if (sName.CompareTo("ItemAmount") == 0) {
                ItemAmount = dbValue;
            }

            base.SetDoubleValue(sName, dbValue);
        }

        /// <summary>
        /// Follows the same pattern as SetDoubleValue: Status, SyncPending or IsDeleted is updated
        /// on a match, and the call is forwarded to the base in every case.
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
            if (sName.CompareTo("IsDeleted") == 0) {
                IsDeleted = nValue;
            }

            base.SetInt32Value(sName, nValue);
        }

        /// <summary>
        /// This writes only the long field; the matching TxnDate or TimeModified string is left as
        /// it was. The two can disagree until ConvertDates next recomputes the longs from the
        /// strings.
        /// </summary>
        public override void SetInt64Value(string sName, long lValue)
        {
            if (sName.CompareTo("ITimeModified") == 0)
            {
                ITimeModified = lValue;
            }
            if (sName.CompareTo("lTxnDate") == 0) {
                lTxnDate = lValue;
            }            
            base.SetInt64Value(sName, lValue);
        }

        /// <summary>
        /// Assigns the string property whose name matches, then forwards to the base. The names are
        /// distinct, so at most one branch assigns.
        /// </summary>
        public override void SetStringValue(string sName, string sValue)
        {
            if (sName.CompareTo("CreditMemoId") == 0)
            {
                CreditMemoId = sValue;
            }
            if (sName.CompareTo("ProductId") == 0)
            {
                ProductId = sValue;
            }
            if (sName.CompareTo("PackageId") == 0)
            {
                PackageId = sValue;
            }
            if (sName.CompareTo("PriceListId") == 0)
            {
                PriceListId = sValue;
            }
            if (sName.CompareTo("TxnDate") == 0)
            {
                TxnDate = sValue;
            }
            if (sName.CompareTo("Identifier") == 0)
            {
                Identifier = sValue;
            }           
            if (sName.CompareTo("TimeModified") == 0)
            {
                TimeModified = sValue;
            }       
            if (sName.CompareTo("CreditMemoNotes") == 0)
            {
                CreditMemoNotes = sValue;
            }

            base.SetStringValue(sName, sValue);
        }

        /// <summary>
        /// For these names the getter returns on the first match and never reaches the base. Any
        /// other name falls through to base.GetStringValue, including the double, int and long
        /// columns.
        /// </summary>
        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("CreditMemoId") == 0)
            {
                return CreditMemoId;
            }
            if (sName.CompareTo("ProductId") == 0)
            {
                return ProductId;
            }
            if (sName.CompareTo("PackageId") == 0)
            {
                return (PackageId);
            }
            if (sName.CompareTo("PriceListId") == 0)
            {
                return (PriceListId);
            }
            if (sName.CompareTo("TxnDate") == 0)
            {
                return (TxnDate);
            }
            if (sName.CompareTo("Identifier") == 0)
            {
                return Identifier;
            }           
            if (sName.CompareTo("TimeModified") == 0)
            {
                return TimeModified;
            }           
            if (sName.CompareTo("CreditMemoNotes") == 0)
            {
                return CreditMemoNotes;
            }              

            return base.GetStringValue(sName);
        }

        /// <summary>
        /// GetDoubleValue("Price") returns Price. A name registered under another type, such as
        /// "Status", is not matched here and goes to the base.
        /// </summary>
        public override double GetDoubleValue(string sName)
        {
            if (sName.CompareTo("Price") == 0)
            {
                return Price;
            }
            if (sName.CompareTo("ItemQuantity") == 0) {
                return ItemQuantity;
            }
            if (sName.CompareTo("ItemRate") == 0) {
                return ItemRate;
            }
            if (sName.CompareTo("ItemAmount") == 0) {
                return ItemAmount;
            }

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

        /// <summary>
        /// Returns the long date values as last stored, whether by ConvertDates or SetInt64Value.
        /// They are not recomputed from the strings on read.
        /// </summary>
        public override long GetInt64Value(string sName)
        {
            if (sName.CompareTo("lTxnDate") == 0)
            {
                return lTxnDate;
            }
            if (sName.CompareTo("ITimeModified") == 0)
            {
                return ITimeModified;
            }            
            return base.GetInt64Value(sName);
        }

        /// <summary>
        /// Both long date fields are overwritten from their string forms through LQDate. Call this
        /// once TimeModified and TxnDate hold their final values, because a string changed
        /// afterwards leaves its long counterpart stale until the next call.
        /// </summary>
        public override void ConvertDates()
        {
            ITimeModified = LQDate.GetInt64TicksFromDateTime(TimeModified);            
            lTxnDate = LQDate.GetInt64TicksFromDateTime(TxnDate);
        }

        /// <summary>
        /// These auto-properties are the storage the named accessors above read and write. Nothing
        /// here checks their values or ranges.
        /// </summary>
        public string CreditMemoId { get; set; }
        public string? ProductId { get; set; }
        public string? PackageId { get; set; }
        public double ItemQuantity { get; set; }
        public double ItemRate { get; set; }
        public double ItemAmount { get; set; }
        public double Price { get; set; }
        public string PriceListId { get; set; }
        public string? TxnDate { get; set; }
        public long lTxnDate { get; set; }
        public int Status { get; set; }
        public string Identifier { get; set; }
        public int SyncPending { get; set; }
        public int IsDeleted { get; set; }
        public string? TimeModified { get; set; }        
        public string? CreditMemoNotes { get; set; }
        public long ITimeModified { get; set; }  

    }
}
