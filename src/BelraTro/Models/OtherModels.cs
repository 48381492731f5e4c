/*
 * Defines invoice, invoice line and item records in two shapes: classes derived from GenericItem
 * that register each column with AddField and expose it through name-keyed typed accessors, and
 * plain server classes that hold only properties with empty or zero defaults. In each GenericItem
 * subclass the constructor fixes the table names and the field list. The Set*Value overrides
 * assign the property whose name matches and then always forward the same name and value to the
 * base class. The Get*Value overrides return the first matching property or defer to the base.
 * Dates are held twice, as a string and a long tick count: ConvertDates fills the longs from the
 * strings through Helpers.LQDate, and the *Calc methods turn the longs back into strings. So after
 * date strings change, ConvertDates must run before the long fields or the Calc results reflect
 * them.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace BelraTro.Models
{
    /// <summary>
    /// Invoice header record. The names registered in its constructor are the same keys its typed
    /// accessors compare against. Adding a column therefore means touching the constructor default,
    /// the AddField call, the matching Set and Get overrides and, for a date, ConvertDates and a
    /// Calc method.
    /// </summary>
    public class Invoice : GenericItem
    {
        /// <summary>
        /// Does the naming setup first, then gives every property a non-null default. A new Invoice
        /// therefore returns an empty string rather than null from GetStringValue until a caller
        /// stores null explicitly.
        /// </summary>
        public Invoice()
        {
            m_sTableName = "Invoice";
            m_sAPITableName = "Invoice";
            m_sHumanReadableName = "Invoice";
            m_sHumanReadablePluralName = "Invoices";
            // Copies the API name, so it must stay after m_sAPITableName is assigned. If it moved
            // above that line, the sync name would receive whatever value the field held before.
            m_sRadiusSyncTableName = m_sAPITableName;

            // Strings default to empty and numbers, including the tick counts, to zero. A zero
            // tick count is what the Calc methods format until ConvertDates or SetInt64Value
            // replaces it.
            StopId = "";
            BillToCustomerId = "";
            RadiusInvoiceNumber = "";
            ClientInvoiceNumber = "";
            SalesTerritoryId = "";
            DriverTerritoryId = "";
            ShipMethodId = "";
            InvoiceType = 0;
            Status = 0;
            CurrentBalance = 0;
            TotalAmount = 0;
            BalanceOverdue = 0;
            TxnDate = "";
            lTxnDate = 0;
            DueDate = "";
            lDueDate = 0;
            ConfirmationDate = "";
            lConfirmationDate = 0;
            TrackingNumber = "";
            PONumber = "";
            RepNotes = "";
            ProcessNotes = "";
            Identifier = "";
            SalesOrderIdentifier = "";
            SyncPending = 0;
            TimeModified = "";
            ITimeModified = 0;
            ShipDate = "";
            lShipDate = 0;
            IsDeleted = 0;

            // The names registered as "int" are exactly the ones the Int32 accessors handle;
            // likewise "double" maps to the Double accessors, "long" to the Int64 accessors and
            // "string" to the String accessors. A new column must use the same name and the
            // matching type in both places, or lookups by that name fall through to the base
            // class.
            AddField("StopId", "string");
            AddField("BillToCustomerId", "string");
            AddField("RadiusInvoiceNumber", "string");
            AddField("ClientInvoiceNumber", "string");
            AddField("SalesTerritoryId", "string");
            AddField("DriverTerritoryId", "string");
            AddField("ShipMethodId", "string");
            AddField("InvoiceType", "int");
            AddField("Status", "int");
            AddField("CurrentBalance", "double");
            AddField("TotalAmount", "double");
            AddField("BalanceOverdue", "double");
            AddField("TxnDate", "string");
            AddField("lTxnDate", "long");
            AddField("DueDate", "string");
            AddField("lDueDate", "long");
            AddField("ConfirmationDate", "string");
            AddField("lConfirmationDate", "long");
            AddField("TrackingNumber", "string");
            AddField("PONumber", "string");
            AddField("RepNotes", "string");
            AddField("ProcessNotes", "string");
            AddField("Identifier", "string");
            AddField("SalesOrderIdentifier", "string");
            AddField("SyncPending", "int");
            AddField("TimeModified", "string");
            // This key is spelled with a capital I, unlike the l-prefixed tick fields. The
            // accessors and ConvertDates use the same spelling, so a lookup by "lTimeModified"
            // matches nothing in this class and goes to the base.
            AddField("ITimeModified", "long");
            AddField("ShipDate", "string");
            AddField("lShipDate", "long");
            AddField("IsDeleted", "int");
        }

        /// <summary>
        /// Each if is tested in turn with no else, and after any assignment the same name and value
        /// still reach base.SetInt32Value. For example, SetInt32Value("Status", 2) sets Status to 2
        /// and then calls the base with ("Status", 2), while an unknown name changes nothing here
        /// and only reaches the base. A null sName throws on the first CompareTo call.
        /// </summary>
        public override void SetInt32Value(string sName, int nValue)
        {
            // String.CompareTo returning 0 is a culture-sensitive equality test, and it is
            // case-sensitive, so "status" does not match "Status".
            if (sName.CompareTo("InvoiceType") == 0)
            {
                InvoiceType = nValue;
            }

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

            // The base call runs unconditionally, so the base class also sees names this class has
            // already handled.
            base.SetInt32Value(sName, nValue);
        }

        /// <summary>
        /// Handles the three money amounts in the same way as the Int32 setter: assign on a
        /// matching name, then always forward to the base. This class does not compute
        /// BalanceOverdue or CurrentBalance from TotalAmount; each holds exactly the value last
        /// set.
        /// </summary>
        public override void SetDoubleValue(string sName, double dbValue)
        {
            if (sName.CompareTo("CurrentBalance") == 0)
            {
                CurrentBalance = dbValue;
            }

            if (sName.CompareTo("TotalAmount") == 0)
            {
                TotalAmount = dbValue;
            }

            if (sName.CompareTo("BalanceOverdue") == 0)
            {
                BalanceOverdue = dbValue;
            }
            base.SetDoubleValue(sName, dbValue);
        }

        /// <summary>
        /// Writes the tick-count fields directly without touching the paired date strings. After
        /// SetInt64Value("lDueDate", x), DueDate keeps its old text, and a later ConvertDates would
        /// overwrite lDueDate again from that text.
        /// </summary>
        public override void SetInt64Value(string sName, long lValue)
        {
            if (sName.CompareTo("lTxnDate") == 0)
            {
                lTxnDate = lValue;
            }

            if (sName.CompareTo("lDueDate") == 0)
            {
                lDueDate = lValue;
            }

            if (sName.CompareTo("lConfirmationDate") == 0)
            {
                lConfirmationDate = lValue;
            }

            // Matches the capital-I spelling used throughout for the modified-time tick count.
            if (sName.CompareTo("ITimeModified") == 0)
            {
                ITimeModified = lValue;
            }

            if (sName.CompareTo("lShipDate") == 0)
            {
                lShipDate = lValue;
            }

            base.SetInt64Value(sName, lValue);
        }

        /// <summary>
        /// Assigns the named string field as given; null is stored too, replacing the empty
        /// default. Changing a date string such as "TxnDate" leaves lTxnDate unchanged until
        /// ConvertDates runs, so TxnDateCalc keeps showing the previous value until then.
        /// </summary>
        public override void SetStringValue(string sName, string sValue)
        {
            if (sName.CompareTo("StopId") == 0)
            {
                StopId = sValue;
            }
            if (sName.CompareTo("BillToCustomerId") == 0)
            {
                BillToCustomerId = sValue;
            }
            if (sName.CompareTo("RadiusInvoiceNumber") == 0)
            {
                RadiusInvoiceNumber = sValue;
            }
            if (sName.CompareTo("ClientInvoiceNumber") == 0)
            {
                ClientInvoiceNumber = sValue;
            }
            if (sName.CompareTo("SalesTerritoryId") == 0)
            {
                SalesTerritoryId = sValue;
            }
            if (sName.CompareTo("DriverTerritoryId") == 0)
            {
                DriverTerritoryId = sValue;
            }
            if (sName.CompareTo("ShipMethodId") == 0)
            {
                ShipMethodId = sValue;
            }
            if (sName.CompareTo("TrackingNumber") == 0)
            {
                TrackingNumber = sValue;
            }
            if (sName.CompareTo("PONumber") == 0)
            {
                PONumber = sValue;
            }
            if (sName.CompareTo("RepNotes") == 0)
            {
                RepNotes = sValue;
            }
            if (sName.CompareTo("ProcessNotes") == 0)
            {
                ProcessNotes = sValue;
            }
            if (sName.CompareTo("TxnDate") == 0)
            {
                TxnDate = sValue;
            }
            if (sName.CompareTo("ConfirmationDate") == 0)
            {
                ConfirmationDate = sValue;
            }
            if (sName.CompareTo("Identifier") == 0)
            {
                Identifier = sValue;
            }
            if (sName.CompareTo("SalesOrderIdentifier") == 0)
            {
                SalesOrderIdentifier = sValue;
            }
            if (sName.CompareTo("TimeModified") == 0)
            {
                TimeModified = sValue;
            }
            if (sName.CompareTo("ShipDate") == 0)
            {
                ShipDate = sValue;
            }
            if (sName.CompareTo("DueDate") == 0)
            {
                DueDate = sValue;
            }

            // As with the other setters, every name, matched or not, is passed on to the base.
            base.SetStringValue(sName, sValue);
        }

        /// <summary>
        /// Returns at the first matching name, so each name reads exactly one property. Names not
        /// listed here, such as "Status" or "lTxnDate", fall through to base.GetStringValue rather
        /// than being converted to text.
        /// </summary>
        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("StopId") == 0)
            {
                return StopId;
            }
            if (sName.CompareTo("BillToCustomerId") == 0)
            {
                return BillToCustomerId;
            }
            if (sName.CompareTo("RadiusInvoiceNumber") == 0)
            {
                return RadiusInvoiceNumber;
            }
            if (sName.CompareTo("ClientInvoiceNumber") == 0)
            {
                return ClientInvoiceNumber;
            }
            if (sName.CompareTo("SalesTerritoryId") == 0)
            {
                return SalesTerritoryId;
            }
            if (sName.CompareTo("DriverTerritoryId") == 0)
            {
                return DriverTerritoryId;
            }
            if (sName.CompareTo("ShipMethodId") == 0)
            {
                return ShipMethodId;
            }
            if (sName.CompareTo("TrackingNumber") == 0)
            {
                return TrackingNumber;
            }
            if (sName.CompareTo("PONumber") == 0)
            {
                return PONumber;
            }
            if (sName.CompareTo("RepNotes") == 0)
            {
                return RepNotes;
            }
            if (sName.CompareTo("ProcessNotes") == 0)
            {
                return ProcessNotes;
            }
            if (sName.CompareTo("TxnDate") == 0)
            {
                return TxnDate;
            }
            if (sName.CompareTo("ConfirmationDate") == 0)
            {
                return ConfirmationDate;
            }
            if (sName.CompareTo("Identifier") == 0)
            {
                return Identifier;
            }
            if (sName.CompareTo("SalesOrderIdentifier") == 0)
            {
                return SalesOrderIdentifier;
            }
            if (sName.CompareTo("TimeModified") == 0)
            {
                return TimeModified;
            }
            if (sName.CompareTo("ShipDate") == 0)
            {
                return ShipDate;
            }
            if (sName.CompareTo("DueDate") == 0)
            {
                return DueDate;
            }

            // Reached only when no string field of Invoice matched; the base result is returned
            // unchanged.
            return base.GetStringValue(sName);
        }

        /// <summary>
        /// Only the three amounts are answered here. For example, GetDoubleValue("TotalAmount")
        /// returns the property, and any other name, even an int field such as "Status", goes to
        /// the base.
        /// </summary>
        public override double GetDoubleValue(string sName)
        {
            if (sName.CompareTo("CurrentBalance") == 0)
            {
                return CurrentBalance;
            }

            if (sName.CompareTo("TotalAmount") == 0)
            {
                return TotalAmount;
            }

            if (sName.CompareTo("BalanceOverdue") == 0)
            {
                return BalanceOverdue;
            }
            return base.GetDoubleValue(sName);
        }

        /// <summary>
        /// SyncPending and IsDeleted are stored as ints rather than bools, so callers read and
        /// compare them as numbers. InvoiceType and Status are raw integers whose values this class
        /// does not interpret.
        /// </summary>
        public override int GetInt32Value(string sName)
        {
            if (sName.CompareTo("InvoiceType") == 0)
            {
                return InvoiceType;
            }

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
        /// Returns the tick counts as last stored by ConvertDates or SetInt64Value; reading them
        /// does not parse the strings again.
        /// </summary>
        public override long GetInt64Value(string sName)
        {
            if (sName.CompareTo("lTxnDate") == 0)
            {
                return lTxnDate;
            }

            if (sName.CompareTo("lDueDate") == 0)
            {
                return lDueDate;
            }

            if (sName.CompareTo("lConfirmationDate") == 0)
            {
                return lConfirmationDate;
            }

            if (sName.CompareTo("ITimeModified") == 0)
            {
                return ITimeModified;
            }

            if (sName.CompareTo("lShipDate") == 0)
            {
                return lShipDate;
            }

            return base.GetInt64Value(sName);
        }

        /// <summary>
        /// Recomputes all five tick counts from their strings in one pass. This replaces any values
        /// set earlier through SetInt64Value and leaves the strings untouched. Call it after
        /// loading or changing date strings and before reading the long fields or any Calc method.
        /// </summary>
        public override void ConvertDates()
        {
            lTxnDate = Helpers.LQDate.GetInt64TicksFromDateTime(TxnDate);
            lDueDate = Helpers.LQDate.GetInt64TicksFromDateTime(DueDate);
            lConfirmationDate = Helpers.LQDate.GetInt64TicksFromDateTime(ConfirmationDate);
            ITimeModified = Helpers.LQDate.GetInt64TicksFromDateTime(TimeModified);
            lShipDate = Helpers.LQDate.GetInt64TicksFromDateTime(ShipDate);

        }

        /// <summary>
        /// Formats ITimeModified through Helpers.LQDate. It reads the tick count, not TimeModified,
        /// so it shows the value as of the last ConvertDates or SetInt64Value.
        /// </summary>
        public string UpdatedCalc()
        {
            return Helpers.LQDate.GetStringFromInt64DateTicks(ITimeModified);
        }
        /// <summary>
        /// Each Calc method formats one tick-count field rather than reading its string
        /// counterpart, so all of them lag behind string edits until ConvertDates runs.
        /// </summary>
        public string TxnDateCalc()
        {
            return Helpers.LQDate.GetStringFromInt64DateTicks(lTxnDate);
        }
        public string DueDateCalc()
        {
            return Helpers.LQDate.GetStringFromInt64DateTicks(lDueDate);
        }
        public string ConfirmationDateCalc()
        {
            return Helpers.LQDate.GetStringFromInt64DateTicks(lConfirmationDate);
        }

        public string ShipDateCalc()
        {
            return Helpers.LQDate.GetStringFromInt64DateTicks(lShipDate);
        }

        public string StopId { get; set; }

        public string BillToCustomerId { get; set; }

        public string RadiusInvoiceNumber { get; set; }

        public string ClientInvoiceNumber { get; set; }

        public string SalesTerritoryId { get; set; }

        public string DriverTerritoryId { get; set; }

        public string ShipMethodId { get; set; }

        public int InvoiceType { get; set; }

        public int Status { get; set; }

        public double CurrentBalance { get; set; }

        public double TotalAmount { get; set; }

        public double BalanceOverdue { get; set; }

        public string TxnDate { get; set; }

        /// <summary>
        /// Paired with TxnDate; within this class only ConvertDates and SetInt64Value write it
        /// after construction.
        /// </summary>
        public long lTxnDate { get; set; }

        public string DueDate { get; set; }

        public long lDueDate { get; set; }

        public string ConfirmationDate { get; set; }

        public long lConfirmationDate { get; set; }

        public string TrackingNumber { get; set; }

        public string PONumber { get; set; }

        public string RepNotes { get; set; }

        public string ProcessNotes { get; set; }

        public string Identifier { get; set; }

        public string SalesOrderIdentifier { get; set; }

        public int SyncPending { get; set; }

        public string TimeModified { get; set; }

        public string ShipDate { get; set; }

        /// <summary>
        /// Paired with TimeModified and spelled with a capital I; ConvertDates and UpdatedCalc use
        /// this property.
        /// </summary>
        public long ITimeModified { get; set; }

        public long lShipDate { get; set; }

        public int IsDeleted { get; set; }
    }

    /// <summary>
    /// Plain property bag mirroring Invoice, with an added string ID and without the tick-count
    /// fields and SyncPending. It has no base class, no field registration and no name-keyed
    /// accessors, so its dates exist only as strings.
    /// </summary>
    public class InvoiceServer
    {
        /// <summary>
        /// As in Invoice, every string starts empty and every number starts at zero, so a freshly
        /// built instance holds no nulls.
        /// </summary>
        public InvoiceServer()
        {
            ID = "";
            StopId = "";
            BillToCustomerId = "";
            RadiusInvoiceNumber = "";
            ClientInvoiceNumber = "";
            SalesTerritoryId = "";
            DriverTerritoryId = "";
            ShipMethodId = "";
            InvoiceType = 0;
            Status = 0;
            CurrentBalance = 0;
            TotalAmount = 0;
            BalanceOverdue = 0;
            TxnDate = "";
            DueDate = "";
            ConfirmationDate = "";
            TrackingNumber = "";
            PONumber = "";
            RepNotes = "";
            ProcessNotes = "";
            Identifier = "";
            SalesOrderIdentifier = "";
            TimeModified = "";
            ShipDate = "";
            IsDeleted = 0;
        }


        /// <summary>
        /// ID has no counterpart among Invoice's own properties.
        /// </summary>
        public string ID { get; set; }

        public string StopId { get; set; }

        public string BillToCustomerId { get; set; }

        public string RadiusInvoiceNumber { get; set; }

        public string ClientInvoiceNumber { get; set; }

        public string SalesTerritoryId { get; set; }

        public string DriverTerritoryId { get; set; }

        public string ShipMethodId { get; set; }

        public int InvoiceType { get; set; }

        public int Status { get; set; }

        public double CurrentBalance { get; set; }

        public double TotalAmount { get; set; }

        public double BalanceOverdue { get; set; }

        public string TxnDate { get; set; }

        public string DueDate { get; set; }

        public string ConfirmationDate { get; set; }

        public string TrackingNumber { get; set; }

        public string PONumber { get; set; }

        public string RepNotes { get; set; }

        public string ProcessNotes { get; set; }

        public string Identifier { get; set; }

        public string SalesOrderIdentifier { get; set; }

        public string TimeModified { get; set; }

        public string ShipDate { get; set; }

        public int IsDeleted { get; set; }
    }


    /// <summary>
    /// Invoice line record built on GenericItem in the same way as Invoice. InvoiceId is held as a
    /// plain string, and its link to an Invoice is carried only by that value.
    /// </summary>
    public class InvoiceLineItem : GenericItem
    {
        /// <summary>
        /// Sets the names before the fields, with the sync table name copied from the API name only
        /// after the API name is assigned.
        /// </summary>
        public InvoiceLineItem()
        {
            m_sTableName = "InvoiceLineItem";
            m_sAPITableName = "InvoiceLineItem";
            m_sHumanReadableName = "Invoice Line Item";
            m_sHumanReadablePluralName = "Invoice Line Items";
            m_sRadiusSyncTableName = m_sAPITableName;

            InvoiceId = "";
            ProductId = "";
            PackageId = "";
            Quantity = 0;
            SalesOrderQuantity = 0;
            Price = 0;
            LineAmount = 0;
            PriceCode = "";
            InventoryCode = 0;
            // discountCode and discountValue begin with a lowercase letter, and that exact casing
            // is the key the accessors compare against, so "DiscountCode" would not match and
            // would go to the base.
            discountCode = 0;
            discountValue = 0;
            ReferenceItemId = "";
            TxnDate = "";
            lTxnDate = 0;
            LineNumber = 0;
            RadiusLineNumber = 0;
            Identifier = "";
            SyncPending = 0;
            TimeModified = "";
            ITimeModified = 0;
            IsDeleted = 0;

            // Registered types line up with the accessor families. The int accessors handle
            // InventoryCode, discountCode, LineNumber, RadiusLineNumber, SyncPending and
            // IsDeleted. The double accessors handle the quantities, Price, LineAmount and
            // discountValue. The long accessors handle the two tick counts, and the string
            // accessors handle the rest.
            AddField("InvoiceId", "string");
            AddField("ProductId", "string");
            AddField("PackageId", "string");
            AddField("Quantity", "double");
            AddField("SalesOrderQuantity", "double");
            AddField("Price", "double");
            AddField("LineAmount", "double");
            AddField("PriceCode", "string");
            AddField("InventoryCode", "int");
            AddField("discountCode", "int");
            AddField("discountValue", "double");
            AddField("ReferenceItemId", "string");
            AddField("TxnDate", "string");
            AddField("lTxnDate", "long");
            AddField("LineNumber", "int");
            AddField("RadiusLineNumber", "int");
            AddField("Identifier", "string");
            AddField("SyncPending", "int");
            AddField("TimeModified", "string");
            AddField("ITimeModified", "long");
            AddField("IsDeleted", "int");
        }

        /// <summary>
        /// Same pattern as Invoice: each matching name assigns its property, and every name then
        /// reaches base.SetInt32Value. LineNumber and RadiusLineNumber are independent; setting one
        /// leaves the other as it was.
        /// </summary>
        public override void SetInt32Value(string sName, int nValue)
        {
            if (sName.CompareTo("InventoryCode") == 0)
            {
                InventoryCode = nValue;
            }

            if (sName.CompareTo("discountCode") == 0)
            {
                discountCode = nValue;
            }

            if (sName.CompareTo("LineNumber") == 0)
            {
                LineNumber = nValue;
            }

            if (sName.CompareTo("RadiusLineNumber") == 0)
            {
                RadiusLineNumber = nValue;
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
        /// LineAmount is stored as given; this class does not derive it from Quantity, Price or the
        /// discount fields. A caller setting Quantity to 3 and Price to 2.5 must also set
        /// LineAmount to 7.5 itself if it wants the three to agree.
        /// </summary>
        public override void SetDoubleValue(string sName, double dbValue)
        {
            if (sName.CompareTo("Quantity") == 0)
            {
                Quantity = dbValue;
            }

            if (sName.CompareTo("SalesOrderQuantity") == 0)
            {
                SalesOrderQuantity = dbValue;
            }

            if (sName.CompareTo("Price") == 0)
            {
                Price = dbValue;
            }

            if (sName.CompareTo("LineAmount") == 0)
            {
                LineAmount = dbValue;
            }

            if (sName.CompareTo("discountValue") == 0)
            {
                discountValue = dbValue;
            }

            base.SetDoubleValue(sName, dbValue);
        }

        /// <summary>
        /// Only lTxnDate and ITimeModified are long on a line; neither write changes TxnDate or
        /// TimeModified.
        /// </summary>
        public override void SetInt64Value(string sName, long lValue)
        {
            if (sName.CompareTo("lTxnDate") == 0)
            {
                lTxnDate = lValue;
            }

            if (sName.CompareTo("ITimeModified") == 0)
            {
                ITimeModified = lValue;
            }

            base.SetInt64Value(sName, lValue);
        }

        /// <summary>
        /// PriceCode is a string while InventoryCode and discountCode are ints, so each is read and
        /// written through a different accessor family.
        /// </summary>
        public override void SetStringValue(string sName, string sValue)
        {
            if (sName.CompareTo("PriceCode") == 0)
            {
                PriceCode = sValue;
            }

            if (sName.CompareTo("InvoiceId") == 0)
            {
                InvoiceId = sValue;
            }
            if (sName.CompareTo("ProductId") == 0)
            {
                ProductId = sValue;
            }
            if (sName.CompareTo("PackageId") == 0)
            {
                PackageId = sValue;
            }
            if (sName.CompareTo("ReferenceItemId") == 0)
            {
                ReferenceItemId = sValue;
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

            base.SetStringValue(sName, sValue);
        }

        /// <summary>
        /// Returns at the first matching name; numeric and tick fields fall through to
        /// base.GetStringValue.
        /// </summary>
        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("PriceCode") == 0)
            {
                return PriceCode;
            }

            if (sName.CompareTo("InvoiceId") == 0)
            {
                return InvoiceId;
            }
            if (sName.CompareTo("ProductId") == 0)
            {
                return ProductId;
            }
            if (sName.CompareTo("PackageId") == 0)
            {
                return PackageId;
            }
            if (sName.CompareTo("ReferenceItemId") == 0)
            {
                return ReferenceItemId;
            }

            if (sName.CompareTo("TxnDate") == 0)
            {
                return TxnDate;
            }
            if (sName.CompareTo("Identifier") == 0)
            {
                return Identifier;
            }

            if (sName.CompareTo("TimeModified") == 0)
            {
                return TimeModified;
            }

            return base.GetStringValue(sName);
        }

        /// <summary>
        /// Answers the five double fields and defers every other name to the base, so
        /// GetDoubleValue("LineNumber") does not return the int property.
        /// </summary>
        public override double GetDoubleValue(string sName)
        {
            if (sName.CompareTo("Quantity") == 0)
            {
                return Quantity;
            }

            if (sName.CompareTo("SalesOrderQuantity") == 0)
            {
                return SalesOrderQuantity;
            }

            if (sName.CompareTo("Price") == 0)
            {
                return Price;
            }

            if (sName.CompareTo("LineAmount") == 0)
            {
                return LineAmount;
            }

            if (sName.CompareTo("discountValue") == 0)
            {
                return discountValue;
            }

            return base.GetDoubleValue(sName);
        }

        /// <summary>
        /// Int32 lookup for the six int fields, including the lowercase discountCode; anything else
        /// defers to the base.
        /// </summary>
        public override int GetInt32Value(string sName)
        {
            if (sName.CompareTo("InventoryCode") == 0)
            {
                return InventoryCode;
            }

            if(sName.CompareTo("discountCode") == 0)
            {
                return discountCode;
            }

            if (sName.CompareTo("LineNumber") == 0)
            {
                return LineNumber;
            }

            if (sName.CompareTo("RadiusLineNumber") == 0)
            {
                return RadiusLineNumber;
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
        /// Returns the stored tick counts without reparsing TxnDate or TimeModified.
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
        /// A line has only two string/tick pairs, so only lTxnDate and ITimeModified are
        /// recomputed, overwriting any values set through SetInt64Value.
        /// </summary>
        public override void ConvertDates()
        {
            lTxnDate = Helpers.LQDate.GetInt64TicksFromDateTime(TxnDate);
            ITimeModified = Helpers.LQDate.GetInt64TicksFromDateTime(TimeModified);
        }

        /// <summary>
        /// Formats the stored ITimeModified tick count, not the TimeModified string.
        /// </summary>
        public string UpdatedCalc()
        {
            return Helpers.LQDate.GetStringFromInt64DateTicks(ITimeModified);
        }
        public string TxnDateCalc()
        {
            return Helpers.LQDate.GetStringFromInt64DateTicks(lTxnDate);
        }



        public string InvoiceId { get; set; }

        public string ProductId { get; set; }

        public string PackageId { get; set; }

        public double Quantity { get; set; }

        public double SalesOrderQuantity { get; set; }

        public double Price { get; set; }

        public double LineAmount { get; set; }

        public string PriceCode { get; set; }

        public int InventoryCode { get; set; }

        public int discountCode { get; set; }

        public double  discountValue { get; set; }

        public string ReferenceItemId { get; set; }

        public string TxnDate { get; set; }

        public long lTxnDate { get; set; }

        public int LineNumber { get; set; }

        public int RadiusLineNumber { get; set; }

        public string Identifier { get; set; }

        public int SyncPending { get; set; }

        public string TimeModified { get; set; }

        public long ITimeModified { get; set; }

        public int IsDeleted { get; set; }
    }

    /// <summary>
    /// Server-side shape of a line with a string ID. Compared with InvoiceLineItem it has no
    /// discountCode, discountValue, SyncPending or tick-count fields, so discounts and sync state
    /// are not carried in this form.
    /// </summary>
    public class InvoiceLineItemsServer
    {

        /// <summary>
        /// Defaults mirror InvoiceLineItem's, so no string property starts as null and every number
        /// starts at zero.
        /// </summary>
        public InvoiceLineItemsServer() 
        {
            ID = "";
            InvoiceId = "";
            ProductId = "";
            PackageId = "";
            Quantity = 0;
            SalesOrderQuantity = 0;
            Price = 0;
            LineAmount = 0;
            PriceCode = "";
            InventoryCode = 0;
            ReferenceItemId = "";
            TxnDate = "";
            LineNumber = 0;
            RadiusLineNumber = 0;
            Identifier = "";
            TimeModified = "";
            IsDeleted = 0;
        }
        public string ID { get; set; }

        public string InvoiceId { get; set; }

        public string ProductId { get; set; }

        public string PackageId { get; set; }

        public double Quantity { get; set; }

        public double SalesOrderQuantity { get; set; }

        public double Price { get; set; }

        public double LineAmount { get; set; }

        public string PriceCode { get; set; }

        public int InventoryCode { get; set; }

        public string ReferenceItemId { get; set; }

        public string TxnDate { get; set; }

        public int LineNumber { get; set;}

        public int RadiusLineNumber { get; set; }

        public string Identifier { get; set; }

        public string TimeModified { get; set;}

        public int IsDeleted { get; set; }

    }


    /// <summary>
    /// Catalogue item record on GenericItem that follows the same register-then-dispatch pattern.
    /// It also has a creation timestamp of type DateTime rather than a string and tick-count pair.
    /// </summary>
    public class Item : GenericItem
    {
        /// <summary>
        /// Assigns the table names, then the defaults, then registers the fields; the sync table
        /// name again copies the already-assigned API name.
        /// </summary>
        public Item()
        {
            m_sTableName = "Item";
            m_sAPITableName = "Item";
            m_sHumanReadableName = "Item";
            m_sHumanReadablePluralName = "Items";
            m_sRadiusSyncTableName = m_sAPITableName;

            FullName = "";
            Name = "";
            Description = "";
            PreferredVendorId = "";
            PreferredVendor = "";
            UnitOfMeasureId = "";
            IsActive = 0;
            Identifier = "";
            SyncPending = 0;
            IsDeleted = 0;
            TimeModified = "";
            PartNumber = "";
            ITimeModified = 0;
            TaxRate = 0;
            DiscountRate = 0;
            DiscountRatePercent = 0;
            SalesTaxCode = "";
            Type = "";
            Taxable = 0;
            ParentId = "";
            // Takes the UTC time at construction, so each new Item carries the instant it was
            // built until a caller replaces it. This is the only default in the class that differs
            // between instances built at different moments.
            TimeCreated = DateTime.UtcNow;

            AddField("FullName", "string");
            AddField("Identifier", "string");
            AddField("Name", "string");

            AddField("Description", "string");

            AddField("PreferredVendor", "string");
            AddField("PreferredVendorId", "string");
            AddField("UnitOfMeasureId", "string");
            AddField("SyncPending", "int");
            AddField("IsDeleted", "int");
            AddField("IsActive", "int");
            AddField("TimeModified", "string");
            AddField("PartNumber", "string");
            AddField("ITimeModified", "long");

            AddField("TaxRate", "double");
            AddField("DiscountRate", "double");
            AddField("DiscountRatePercent", "double");
            AddField("SalesTaxCode", "string");
            AddField("Type", "string");
            AddField("Taxable", "int");
            AddField("ParentId", "string");
            AddField("TimeCreated", "DateTime");
        }

        /// <summary>
        /// TaxRate, DiscountRate and DiscountRatePercent are kept as separate doubles, and this
        /// class does no arithmetic between them. Setting DiscountRate leaves DiscountRatePercent
        /// as it was.
        /// </summary>
        public override void SetDoubleValue(string sName, double dbValue)
        {
                        
            if (sName.CompareTo("TaxRate") == 0)
            {
                TaxRate = dbValue;
            }

               
            if (sName.CompareTo("DiscountRate") == 0)
            {
                DiscountRate = dbValue;
            }

               
            if (sName.CompareTo("DiscountRatePercent") == 0)
            {
                DiscountRatePercent = dbValue;
            }

            base.SetDoubleValue(sName, dbValue);
        }

        /// <summary>
        /// IsActive, SyncPending, IsDeleted and Taxable are all stored as ints; each matching name
        /// assigns, and the name always goes on to the base.
        /// </summary>
        public override void SetInt32Value(string sName, int nValue)
        {
            if (sName.CompareTo("IsActive") == 0)
            {
                IsActive = nValue;
            }

            if (sName.CompareTo("SyncPending") == 0)
            {
                SyncPending = nValue;
            }

            if (sName.CompareTo("IsDeleted") == 0)
            {
                IsDeleted = nValue;
            }

                        
            if (sName.CompareTo("Taxable") == 0)
            {
                Taxable = nValue;
            }

            base.SetInt32Value(sName, nValue);
        }

        /// <summary>
        /// ITimeModified is the only long field on Item; writing it does not change TimeModified.
        /// </summary>
        public override void SetInt64Value(string sName, long lValue)
        {
            if (sName.CompareTo("ITimeModified") == 0)
            {
                ITimeModified = lValue;
            }

            base.SetInt64Value(sName, lValue);
        }

        /// <summary>
        /// PreferredVendor and PreferredVendorId are independent strings, so setting one does not
        /// update the other. Likewise, ParentId is stored as given without any lookup of a parent
        /// Item.
        /// </summary>
        public override void SetStringValue(string sName, string sValue)
        {
            if (sName.CompareTo("FullName") == 0)
            {
                FullName = sValue;
            }

            if (sName.CompareTo("Identifier") == 0)
            {
                Identifier = sValue;
            }

            if (sName.CompareTo("Name") == 0)
            {
                Name = sValue;
            }


            if (sName.CompareTo("Description") == 0)
            {
                Description = sValue;
            }


            if (sName.CompareTo("PreferredVendor") == 0)
            {
                PreferredVendor = sValue;
            }
               
                   if (sName.CompareTo("PreferredVendorId") == 0)
            {
                PreferredVendorId = sValue;
            }
            

            if (sName.CompareTo("UnitOfMeasureId") == 0)
            {
                UnitOfMeasureId = sValue;
            }

            if (sName.CompareTo("TimeModified") == 0)
            {
                TimeModified = sValue;
            }

            if (sName.CompareTo("PartNumber") == 0)
            {
                PartNumber = sValue;
            }
            
                   if (sName.CompareTo("SalesTaxCode") == 0)
            {
                SalesTaxCode = sValue;
            }
            
                   if (sName.CompareTo("Type") == 0)
            {
                Type = sValue;
            }
            
                   if (sName.CompareTo("ParentId") == 0)
            {
                ParentId = sValue;
            }
            
            // Reached for every name, including the ones matched above.
            base.SetStringValue(sName, sValue);
        }

        /// <summary>
        /// Returns at the first matching name; numeric fields and ITimeModified fall through to
        /// base.GetStringValue.
        /// </summary>
        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("FullName") == 0)
            {
                return FullName;
            }

            if (sName.CompareTo("Identifier") == 0)
            {
                return Identifier;
            }

            if (sName.CompareTo("Name") == 0)
            {
                return Name;
            }


            if (sName.CompareTo("Description") == 0)
            {
                return Description;
            }

                    if (sName.CompareTo("PreferredVendor") == 0)
            {
                return PreferredVendor;
            }
            
                   if (sName.CompareTo("PreferredVendorId") == 0)
            {
                return PreferredVendorId;
            }

            if (sName.CompareTo("UnitOfMeasureId") == 0)
            {
                return UnitOfMeasureId;
            }

            if (sName.CompareTo("TimeModified") == 0)
            {
                return TimeModified;
            }

            if (sName.CompareTo("PartNumber") == 0)
            {
                return PartNumber;
            }
            
                   if (sName.CompareTo("SalesTaxCode") == 0)
            {
                return SalesTaxCode;
            }
            
                   if (sName.CompareTo("Type") == 0)
            {
                return Type;
            }
            
                   if (sName.CompareTo("ParentId") == 0)
            {
                return ParentId;
            }
            

            return base.GetStringValue(sName);
        }

        /// <summary>
        /// Answers the three rate fields; every other name, including the int Taxable, defers to
        /// the base.
        /// </summary>
        public override double GetDoubleValue(string sName)
        {
            
                    if (sName.CompareTo("TaxRate") == 0)
            {
                return TaxRate;
            }
            
                    if (sName.CompareTo("DiscountRate") == 0)
            {
                return DiscountRate;
            }
            
                    if (sName.CompareTo("DiscountRatePercent") == 0)
            {
                return DiscountRatePercent;
            }
            
            return base.GetDoubleValue(sName);
        }
        
        /// <summary>
        /// Int32 lookup for the four flag-like ints; names not listed defer to the base.
        /// </summary>
        public override int GetInt32Value(string sName)
        {
            if (sName.CompareTo("IsActive") == 0)
            {
                return IsActive;
            }

            if (sName.CompareTo("SyncPending") == 0)
            {
                return SyncPending;
            }

            if (sName.CompareTo("IsDeleted") == 0)
            {
                return IsDeleted;
            }

                        
            if (sName.CompareTo("Taxable") == 0)
            {
                return Taxable;
            }

            return base.GetInt32Value(sName);
        }

        /// <summary>
        /// Returns the stored ITimeModified as last written by ConvertDates or SetInt64Value.
        /// </summary>
        public override long GetInt64Value(string sName)
        {
            if (sName.CompareTo("ITimeModified") == 0)
            {
                return ITimeModified;
            }

            return base.GetInt64Value(sName);
        }

        /// <summary>
        /// Item has a single string and tick-count pair, so ConvertDates only refreshes
        /// ITimeModified from TimeModified. TimeCreated is already a DateTime and is not involved.
        /// </summary>
        public override void ConvertDates()
        {
            ITimeModified = Helpers.LQDate.GetInt64TicksFromDateTime(TimeModified);
        }

        /// <summary>
        /// Formats the stored tick count, so it reflects TimeModified only as of the last
        /// ConvertDates.
        /// </summary>
        public string UpdatedCalc()
        {
            return Helpers.LQDate.GetStringFromInt64DateTicks(ITimeModified);
        }

        public string FullName { get; set; }


        public string Name { get; set; }



        public string Description { get; set; }

                public string UnitOfMeasureId { get; set; }

        public string Identifier { get; set; }

        public int SyncPending { get; set; }

        public int IsDeleted { get; set; }

        public int IsActive { get; set; }

        public string TimeModified { get; set; }

        public long ITimeModified { get; set; }
        
          public string PreferredVendor { get; set; }
        
        public string PreferredVendorId { get; set; }
        
        public string PartNumber { get; set; }
        
        public double TaxRate { get; set; }
        
        public double DiscountRate { get; set; }
        
        public double DiscountRatePercent { get; set; }
        
        public string SalesTaxCode { get; set; }
        
        public int Taxable { get; set; }
        
        public string Type { get; set; }
        
        public string ParentId { get; set; }
        
        public DateTime TimeCreated { get; set; }

    }
}
