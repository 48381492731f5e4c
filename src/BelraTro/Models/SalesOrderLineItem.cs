/*
 * Models one sales order line as a GenericItem that the base class can read and write by column
 * name. The constructor sets the table names, gives every property a non-null default and
 * registers each column with its type name. The typed Set and Get overrides then route a column
 * name to the matching property, and pass the call on to the base class. ConvertDates turns the
 * string dates into long tick values, and UpdatedCalc and UpdatedTxnDate turn them back, so the
 * string columns must be filled before ConvertDates runs. SalesOrderItemServer is a plain shape of
 * the same line that carries dates only as strings and has no SyncPending or tick columns.
 */
using System;
using BelraTro.Helpers;

namespace BelraTro.Models
{
    /// <summary>
    /// Adding a column takes several matching edits: the property, its AddField call, a branch in
    /// the setter and getter for its type, and a line in both copy methods. A name missing from the
    /// setter still reaches the base class, but its property here stays at its default.
    /// </summary>
    public class SalesOrderLineItem : GenericItem
    {
        public SalesOrderLineItem()
        {

            m_sTableName = "SalesOrderLineItem";
            m_sAPITableName = "SalesOrderLineItem";
            m_sHumanReadableName = "Sales Order Line Item";
            m_sHumanReadablePluralName = "Sales Order Line Items";
            // The sync table name copies the API name, so this line must stay after
            // m_sAPITableName is assigned.
            m_sRadiusSyncTableName = m_sAPITableName;
            // Every string starts as "" and every number as zero, so a getter called before any
            // load returns an empty value rather than null.
            SalesOrderId = "";
            RadiusLineNumber = 0;
            ClientLineNumber = 0;
            ProductId = "";
            PackageId = "";
            Quantity = 0.0;
            PriceListId = "";
            Price = 0.0;
            RepNotes = "";
            ProcessNotes = "";
            SubmittedQuantity = 0.0;
            SubmittedPrice = 0.0;
            TxnDate = "";
            // lTxnDate and ITimeModified stay 0 until ConvertDates derives them from TxnDate and
            // TimeModified.
            lTxnDate = 0L;
            Identifier = "";
            SyncPending = 0;
            TimeModified = "";
            ITimeModified = 0L;
            IsDeleted = 0;
            PickedQuantity = 0.0;
            BackOrderQty = 0.0;
            BackQtyResposeNote = "";
            Total = 0.0;
            // Each name registered here is handled in this class only by the accessor pair of the
            // registered type. For example, "Quantity" is "double", so it appears only in
            // SetDoubleValue and GetDoubleValue below.
            AddField("SalesOrderId", "string");
            AddField("RadiusLineNumber", "int");
            AddField("ClientLineNumber", "int");
            AddField("ProductId", "string");
            AddField("PackageId", "string");
            AddField("Quantity", "double");
            AddField("PriceListId", "string");
            AddField("Price", "double");
            AddField("RepNotes", "string");
            AddField("ProcessNotes", "string");
            AddField("SubmittedQuantity", "double");
            AddField("SubmittedPrice", "double");
            AddField("TxnDate", "string");
            AddField("lTxnDate", "long");
            AddField("Identifier", "string");
            AddField("SyncPending", "int");
            AddField("TimeModified", "string");
            AddField("ITimeModified", "long");
            AddField("IsDeleted", "int");
            AddField("PickedQuantity", "double");
            AddField("BackOrderQty", "double");
            AddField("BackQtyResposeNote", "string");
            AddField("Total", "double");
        }

        /// <summary>
        /// Each if is checked on its own rather than as else-if, so every comparison runs. The
        /// value is then always passed to base.SetDoubleValue as well, even after a property
        /// matched. CompareTo is case-sensitive, so "quantity" matches nothing here and reaches
        /// only the base class. A null sName throws on the first CompareTo.
        /// </summary>
        public override void SetDoubleValue(string sName, double dbValue)
        {

            if (sName.CompareTo("Quantity") == 0)
            {
                Quantity = dbValue;
            }
            if (sName.CompareTo("Price") == 0)
            {
                Price = dbValue;
            }
            if (sName.CompareTo("SubmittedQuantity") == 0)
            {
                SubmittedQuantity = dbValue;
            }
            if (sName.CompareTo("SubmittedPrice") == 0)
            {
                SubmittedPrice = dbValue;
            }
            if (sName.CompareTo("PickedQuantity") == 0)
            {
                PickedQuantity = dbValue;
            }
            if (sName.CompareTo("BackOrderQty") == 0)
            {
                BackOrderQty = dbValue;
            }
            if (sName.CompareTo("Total") == 0)
            {
                Total = dbValue;
            }
            base.SetDoubleValue(sName, dbValue);
        }
        /// <summary>
        /// Handles the four int columns in the same way. For example, SetInt32Value("IsDeleted", 1)
        /// sets IsDeleted to 1 and then passes the same pair to the base class.
        /// </summary>
        public override void SetInt32Value(string sName, int nValue)
        {
            if (sName.CompareTo("RadiusLineNumber") == 0)
            {
                RadiusLineNumber = nValue;
            }
            if (sName.CompareTo("ClientLineNumber") == 0)
            {
                ClientLineNumber = nValue;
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
        /// A tick value written here bypasses ConvertDates, so it can disagree with the matching
        /// string date until ConvertDates runs again.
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
        /// Handles the ten string columns. A null sValue is stored as given, because no branch
        /// replaces it with "".
        /// </summary>
        public override void SetStringValue(string sName, string sValue)
        {

            if (sName.CompareTo("SalesOrderId") == 0)
            {
                SalesOrderId = sValue;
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
            if (sName.CompareTo("Identifier") == 0)
            {
                Identifier = sValue;
            }
            if (sName.CompareTo("TimeModified") == 0)
            {
                TimeModified = sValue;
            }
            if (sName.CompareTo("BackQtyResposeNote") == 0)
            {
                BackQtyResposeNote = sValue;
            }
            base.SetStringValue(sName, sValue);
        }

        /// <summary>
        /// Returns at the first match, so a name found here never reaches the base class. Unknown
        /// names fall through to base.GetStringValue.
        /// </summary>
        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("SalesOrderId") == 0)
            {
                return SalesOrderId;
            }
            if (sName.CompareTo("ProductId") == 0)
            {
                return ProductId;
            }
            if (sName.CompareTo("PackageId") == 0)
            {
                return PackageId;
            }
            if (sName.CompareTo("PriceListId") == 0)
            {
                return PriceListId;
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
            if (sName.CompareTo("Identifier") == 0)
            {
                return Identifier;
            }
            if (sName.CompareTo("TimeModified") == 0)
            {
                return TimeModified;
            }
            if (sName.CompareTo("BackQtyResposeNote") == 0)
            {
                return BackQtyResposeNote;
            }
            return base.GetStringValue(sName);
        }
        /// <summary>
        /// Serves the same seven names as SetDoubleValue, so the two lists have to be kept in step.
        /// </summary>
        public override double GetDoubleValue(string sName)
        {
            if (sName.CompareTo("Quantity") == 0)
            {
                return Quantity;
            }
            if (sName.CompareTo("Price") == 0)
            {
                return Price;
            }
            if (sName.CompareTo("SubmittedQuantity") == 0)
            {
                return SubmittedQuantity;
            }
            if (sName.CompareTo("SubmittedPrice") == 0)
            {
                return SubmittedPrice;
            }
            if (sName.CompareTo("PickedQuantity") == 0)
            {
                return PickedQuantity;
            }
            if (sName.CompareTo("BackOrderQty") == 0)
            {
                return BackOrderQty;
            }
            if (sName.CompareTo("Total") == 0)
            {
                return Total;
            }
            return base.GetDoubleValue(sName);
        }
        public override int GetInt32Value(string sName)
        {
            if (sName.CompareTo("RadiusLineNumber") == 0)
            {
                return RadiusLineNumber;
            }
            if (sName.CompareTo("ClientLineNumber") == 0)
            {
                return ClientLineNumber;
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
        /// Must run after TimeModified and TxnDate hold their strings. Each call overwrites both
        /// long values, so any ticks set earlier through SetInt64Value are replaced by values
        /// derived from the strings.
        /// </summary>
        public override void ConvertDates()
        {
			
			ITimeModified = LQDate.GetInt64TicksFromDateTime(TimeModified);
			lTxnDate = LQDate.GetInt64TicksFromDateTime(TxnDate);
		}

		/// <summary>
		/// Works in the reverse direction of ConvertDates for ITimeModified: it formats the stored
		/// ticks as a string through LQDate and leaves TimeModified unchanged.
		/// </summary>
		public string UpdatedCalc()
		{
            return LQDate.GetStringFromInt64DateTicks(ITimeModified);
		}
        /// <summary>
        /// Does the same as UpdatedCalc but for lTxnDate, and leaves TxnDate unchanged.
        /// </summary>
        public string UpdatedTxnDate()
        {
            return LQDate.GetStringFromInt64DateTicks(lTxnDate);

        }
        public string SalesOrderId { get; set; }
        public int RadiusLineNumber { get; set; }
        public int ClientLineNumber { get; set; }
        public string ProductId { get; set; }
        public string PackageId { get; set; }
        public double Quantity { get; set; }
        public string PriceListId { get; set; }
        public double Price { get; set; }
        public string RepNotes { get; set; }
        public string ProcessNotes { get; set; }
        public double SubmittedQuantity { get; set; }
        public double SubmittedPrice { get; set; }
        public string TxnDate { get; set; }
        public long lTxnDate { get; set; }
        public string Identifier { get; set; }
        public int SyncPending { get; set; }
        public string TimeModified { get; set; }
        public long ITimeModified { get; set; }

        /// <summary>
        /// LinePrice and LineQuantity are read-only views of Price and Quantity, not of the
        /// submitted values.
        /// </summary>
        public double LinePrice
        {
            get { return Price; }
        }
        public double LineQuantity
        {
            get { return Quantity; }
        }
        public bool IsEmpty
        {
            get {

                // True only when both quantities are exactly 0.0. Quantity 0 with
                // SubmittedQuantity 2 is not empty, and a leftover such as 0.0000001 also counts
                // as not empty. PickedQuantity and BackOrderQty are not checked.
                return (Quantity == 0.0 && SubmittedQuantity == 0.0);
            }
        }
        public int IsDeleted { get; set; }
        public double PickedQuantity { get; set; }
        public double BackOrderQty { get; set; }
        public string BackQtyResposeNote { get; set; }
        public double Total { get; set; }
        /// <summary>
        /// Overwrites ID and every column of this object with the values from anItem. A null anItem
        /// throws on the first assignment.
        /// </summary>
        public void CopyFromItem(SalesOrderLineItem anItem)
        {
            ID = anItem.ID;
             SalesOrderId = anItem.SalesOrderId;
            RadiusLineNumber = anItem.RadiusLineNumber;
             ClientLineNumber = anItem.ClientLineNumber;
            ProductId = anItem.ProductId;
             PackageId = anItem.PackageId;
             Quantity = anItem.Quantity;
            PriceListId = anItem.PriceListId;
            Price = anItem.Price;
            RepNotes = anItem.RepNotes;
            ProcessNotes = anItem.ProcessNotes;
            SubmittedQuantity = anItem.SubmittedQuantity;
            SubmittedPrice = anItem.SubmittedPrice;
            TxnDate = anItem.TxnDate;
            lTxnDate = anItem.lTxnDate;
            Identifier = anItem.Identifier;
             SyncPending = anItem.SyncPending;
            TimeModified = anItem.TimeModified;
             ITimeModified = anItem.ITimeModified;
            IsDeleted = anItem.IsDeleted;
            PickedQuantity = anItem.PickedQuantity;
            BackOrderQty = anItem.BackOrderQty;
            BackQtyResposeNote = anItem.BackQtyResposeNote;
            Total = anItem.Total;
        }

        /// <summary>
        /// Copies in the other direction, writing ID and this object's columns into anItem. The
        /// parameter is never reassigned, so the caller's object is updated in place.
        /// </summary>
        public void CopyOrderItem(ref SalesOrderLineItem anItem)
        {
            anItem.ID = ID;
            anItem.SalesOrderId = SalesOrderId;
            anItem.RadiusLineNumber = RadiusLineNumber;
            anItem.ClientLineNumber = ClientLineNumber;
            anItem.ProductId = ProductId;
            anItem.PackageId = PackageId;
            anItem.Quantity = Quantity;
            anItem.PriceListId = PriceListId;
            anItem.Price = Price;
            anItem.RepNotes = RepNotes;
            anItem.ProcessNotes = ProcessNotes;
            anItem.SubmittedQuantity = SubmittedQuantity;
            anItem.SubmittedPrice = SubmittedPrice;
            anItem.TxnDate = TxnDate;
            anItem.lTxnDate = lTxnDate;
            anItem.Identifier = Identifier;
            anItem.SyncPending = SyncPending;
            anItem.TimeModified = TimeModified;
            anItem.ITimeModified = ITimeModified;
            anItem.IsDeleted = IsDeleted;
            anItem.PickedQuantity = PickedQuantity;
            anItem.BackOrderQty = BackOrderQty;
            anItem.BackQtyResposeNote = BackQtyResposeNote;
            anItem.Total = Total;
        }
    }
    /// <summary>
    /// Has no GenericItem base, so none of the name-based accessors apply. ID is an ordinary string
    /// property, and the dates exist only as the TxnDate and TimeModified strings.
    /// </summary>
    public class SalesOrderItemServer
    {
        /// <summary>
        /// The defaults match those of SalesOrderLineItem, with "" for ID as well.
        /// </summary>
        public SalesOrderItemServer() { 
            ID = "";
            SalesOrderId = "";
            RadiusLineNumber = 0;
            ClientLineNumber = 0;
            ProductId = "";
            PackageId = "";
            Quantity = 0.0;
            PickedQuantity = 0.0;
            PriceListId = "";
            Price = 0.0;
            RepNotes = "";
            ProcessNotes = "";
            SubmittedQuantity = 0.0;
            SubmittedPrice = 0.0;
            TxnDate = "";
            Identifier = "";
            TimeModified = "";
            IsDeleted = 0;
            BackOrderQty = 0.0;
            BackQtyResposeNote = "";
            Total = 0.0;
        }

        public string ID
        {
            get;
            set;
        }
        public string SalesOrderId
        {
            get;
            set;
        }
        public int RadiusLineNumber
        {
            get;
            set;
        }
        public int ClientLineNumber
        {
            get;
            set;
        }
        public string ProductId
        {
            get;
            set;
        }
        public string PackageId
        {
            get;
            set;
        }
        public double Quantity
        {
            get;
            set;
        }
        public double PickedQuantity
        {
            get;
            set;
        }
        public string PriceListId
        {
            get;
            set;
        }
        public double Price
        {
            get;
            set;
        }
        public string RepNotes
        {
            get;
            set;
        }
        public string ProcessNotes
        {
            get;
            set;
        }
        public double SubmittedQuantity
        {
            get;
            set;
        }
        public double SubmittedPrice
        {
            get;
            set;
        }
        public string TxnDate
        {
            get;
            set;
        }
        public string Identifier
        {
            get;
            set;
        }
        public string TimeModified
        {
            get;
            set;
        }
        public int IsDeleted
        {
            get;
            set;
        }
        public double BackOrderQty
        {
            get;
            set;
        }
        public string BackQtyResposeNote
        {
            get;
            set;
        }
        public double Total
        {
            get;
            set;
        }

    }
}
