/*
 * SalesOrder is a sales order record built on GenericItem through SalesOrderBase. The constructor
 * names its tables and registers each column with AddField, and the typed Set and Get overrides
 * map those column names onto properties, handing any name they don't match to the base class.
 * Each date is held twice, as a string and as long ticks: ConvertDates fills the ticks from the
 * strings, and the Calc methods format the ticks back into strings. Options is a 16-bit flag set
 * that GetOptionArray and SetOptionsFromArray turn into and out of a bool array indexed 1 to 16.
 */
namespace BelraTro.Models
{
    public class SalesOrder : SalesOrderBase
    {

        /// <summary>
        /// The constructor sets the names first, then gives every property a non-null default so
        /// string getters return "" on a fresh object, then registers the columns. Each AddField
        /// name must match exactly the names tested in the Set and Get overrides below, or values
        /// for that column reach only the base class.
        /// </summary>
        public SalesOrder() : base()
        {
            m_sTableName = "SalesOrder";
            m_sAPITableName = "SalesOrder";
            m_sHumanReadableName = "Sales Order";
            m_sHumanReadablePluralName = "Sales Orders";
            // The sync name is copied from the API name, so both are SalesOrder here.
            m_sRadiusSyncTableName = m_sAPITableName;
            TerritoryId = "";
            CustomerId = "";
            RadiusOrderNumber = "";
            PONumber = "";
            // Zero sets no option bit; OrderOptions has no named member for it, hence the cast.
            Options = (OrderOptions)0;
            RepNotes = "";
            // Working is the first OrderStatus member, value 0, so a new order reads back 0 from
            // GetInt32Value("Status").
            Status = OrderStatus.Working;
            ClientOrderNumber = "";
            ShipDate = "";
            lShipDate = 0;
            ShipMethodId = "";
            ProcessNotes = "";
            TxnDate = "";
            lTxnDate = 0;
            ConfirmationDate = "";
            lConfirmationDate = 0;
            SubmittedShipDate = "";
            lSubmittedShipDate = 0;
            SubmittedShipMethodId = "";
            Identifier = "";
            SyncPending = 0;
            TimeModified = "";
            ITimeModified = 0;
            IsDeleted = 0;
            Stage = 0;
            OrdType = 0;
            AddField("TerritoryId", "string");
            AddField("CustomerId", "string");
            AddField("RadiusOrderNumber", "string");
            AddField("PONumber", "string");
            // Status and Options are registered as int columns although the properties are enums;
            // SetInt32Value and GetInt32Value cast between the two.
            AddField("Status", "int");
            AddField("RepNotes", "string");
            AddField("Options", "int");
            AddField("ClientOrderNumber", "string");
            AddField("ShipDate", "string");
            // Each date has a string column and an l-prefixed long column, and the long one
            // changes only when ConvertDates, SetInt64Value or a direct assignment writes it.
            AddField("lShipDate", "long");
            AddField("ShipMethodId", "string");
            AddField("ProcessNotes", "string");
            AddField("TxnDate", "string");
            AddField("lTxnDate", "long");
            AddField("ConfirmationDate", "string");
            AddField("lConfirmationDate", "long");
            AddField("SubmittedShipDate", "string");
            AddField("lSubmittedShipDate", "long");
            AddField("SubmittedShipMethodId", "string");
            AddField("Identifier", "string");
            AddField("SyncPending", "int");
            AddField("TimeModified", "string");
            AddField("ITimeModified", "long");
            AddField("IsDeleted", "int");
            AddField("OrdType", "int");
            AddField("Stage", "int");

        }

        /// <summary>
        /// Delegates unchanged, since SalesOrder registers no double columns.
        /// </summary>
        public override void SetDoubleValue(string sName, double dbValue)
        {
            base.SetDoubleValue(sName,  dbValue);
        }

        /// <summary>
        /// Each test uses CompareTo, which is culture-aware and case-sensitive, and a null sName
        /// throws on the first test. None of the tests returns early. The int is cast to the enum
        /// without a range check, so Status can end up holding a number such as 20 that names no
        /// OrderStatus member.
        /// </summary>
        public override void SetInt32Value(string sName, int nValue)
        {
            if (sName.CompareTo("Status") == 0)
            {
                Status = (OrderStatus)nValue;
            }
            if (sName.CompareTo("Options") == 0)
            {
                Options = (OrderOptions)nValue;
            }
            if (sName.CompareTo("SyncPending") == 0)
            {
                SyncPending = nValue;
            }
            if (sName.CompareTo("IsDeleted") == 0)
            {
                IsDeleted = nValue;
            }
            if (sName.CompareTo("Stage") == 0)
            {
                Stage = nValue;
            }
            if (sName.CompareTo("OrdType") == 0)
            {
                OrdType = nValue;
            }
            // This runs after any match above, so the base class sees the same name and value
            // whatever happened here.
            base.SetInt32Value(sName, nValue);
        }

        /// <summary>
        /// Ticks are stored as given, and nothing ties them to the matching string date. The two
        /// copies can disagree until ConvertDates runs again.
        /// </summary>
        public override void SetInt64Value(string sName, long lValue)
        {
            if (sName.CompareTo("lShipDate") == 0)
            {
                lShipDate = lValue;
            }
            if (sName.CompareTo("lTxnDate") == 0)
            {
                lTxnDate = lValue;
            }
            if (sName.CompareTo("lConfirmationDate") == 0)
            {
                lConfirmationDate = lValue;
            }
            if (sName.CompareTo("lSubmittedShipDate") == 0)
            {
                lSubmittedShipDate = lValue;
            }
            if (sName.CompareTo("ITimeModified") == 0)
            {
                ITimeModified = lValue;
            }
            base.SetInt64Value(sName, lValue);
        }

        /// <summary>
        /// Setting a string date here leaves its long copy unchanged; call ConvertDates afterwards
        /// if the ticks must follow.
        /// </summary>
        public override void SetStringValue(string sName, string sValue)
        {
            if (sName.CompareTo("TerritoryId") == 0)
            {
                TerritoryId = sValue;
            }
            if (sName.CompareTo("CustomerId") == 0)
            {
                CustomerId = sValue;
            }
            if (sName.CompareTo("RadiusOrderNumber") == 0)
            {
                RadiusOrderNumber = sValue;
            }
            if (sName.CompareTo("PONumber") == 0)
            {
                PONumber = sValue;
            }
            if (sName.CompareTo("RepNotes") == 0)
            {
                RepNotes = sValue;
            }
            if (sName.CompareTo("ClientOrderNumber") == 0)
            {
                ClientOrderNumber = sValue;
            }
            if (sName.CompareTo("ShipDate") == 0)
            {
                ShipDate = sValue;
            }
            if (sName.CompareTo("ShipMethodId") == 0)
            {
                ShipMethodId = sValue;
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
            if (sName.CompareTo("SubmittedShipDate") == 0)
            {
                SubmittedShipDate = sValue;
            }
            if (sName.CompareTo("SubmittedShipMethodId") == 0)
            {
                SubmittedShipMethodId = sValue;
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
        /// No bool columns are registered, so every name goes straight to the base class.
        /// </summary>
        public override void SetBoolValue(string sName, bool bValue)
        {
            
            base.SetBoolValue(sName, bValue);
        }

        /// <summary>
        /// The method returns on the first match. Names not listed, including the int and long
        /// columns, go to the base class.
        /// </summary>
        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("TerritoryId") == 0)
            {
                return TerritoryId;
            }
            if (sName.CompareTo("CustomerId") == 0)
            {
                return CustomerId;
            }
            if (sName.CompareTo("RadiusOrderNumber") == 0)
            {
                return RadiusOrderNumber;
            }
            if (sName.CompareTo("PONumber") == 0)
            {
                return PONumber;
            }
            if (sName.CompareTo("RepNotes") == 0)
            {
                return RepNotes;
            }
            if (sName.CompareTo("ClientOrderNumber") == 0)
            {
                return ClientOrderNumber;
            }
            if (sName.CompareTo("ShipDate") == 0)
            {
                return ShipDate;
            }
            if (sName.CompareTo("ShipMethodId") == 0)
            {
                return ShipMethodId;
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
            if (sName.CompareTo("SubmittedShipDate") == 0)
            {
                return SubmittedShipDate;
            }
            if (sName.CompareTo("SubmittedShipMethodId") == 0)
            {
                return SubmittedShipMethodId;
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

        public override double GetDoubleValue(string sName)
        {
            return base.GetDoubleValue(sName);
        }

        /// <summary>
        /// The enums are cast back to their int values. For example, Options with Option1 and
        /// Option3 set returns 5, and Status Confirmed returns 3.
        /// </summary>
        public override int GetInt32Value(string sName)
        {
            if (sName.CompareTo("Status") == 0)
            {
                return (int)Status;
            }
            if (sName.CompareTo("Options") == 0)
            {
                return (int)Options;
            }
            if (sName.CompareTo("SyncPending") == 0)
            {
                return SyncPending;
            }
            if (sName.CompareTo("IsDeleted") == 0)
            {
                return IsDeleted;
            }
            if (sName.CompareTo("Stage") == 0)
            {
                return Stage;
            }
            if (sName.CompareTo("OrdType") == 0)
            {
                return OrdType;
            }
            return base.GetInt32Value(sName);
        }

        public override bool GetBoolValue(string sName)
        {
            return base.GetBoolValue(sName);
        }

        /// <summary>
        /// Returns the stored ticks as they are, whether or not ConvertDates has run since the
        /// strings changed.
        /// </summary>
        public override long GetInt64Value(string sName)
        {
            if (sName.CompareTo("lShipDate") == 0)
            {
                return lShipDate;
            }
            if (sName.CompareTo("lTxnDate") == 0)
            {
                return lTxnDate;
            }
            if (sName.CompareTo("lConfirmationDate") == 0)
            {
                return lConfirmationDate;
            }
            if (sName.CompareTo("lSubmittedShipDate") == 0)
            {
                return lSubmittedShipDate;
            }
            if (sName.CompareTo("ITimeModified") == 0)
            {
                return ITimeModified;
            }
            return base.GetInt64Value(sName);
        }

        /// <summary>
        /// All five tick fields are overwritten from their strings in one pass, and the strings
        /// themselves are not touched. The strings are the source and the ticks the derived copy.
        /// How an empty string, as on a new order, converts is up to LQDate.
        /// </summary>
        public override void ConvertDates()
        {
            lShipDate = Helpers.LQDate.GetInt64TicksFromDateTime(ShipDate);
            lTxnDate = Helpers.LQDate.GetInt64TicksFromDateTime(TxnDate);
            lConfirmationDate = Helpers.LQDate.GetInt64TicksFromDateTime(ConfirmationDate);
            lSubmittedShipDate = Helpers.LQDate.GetInt64TicksFromDateTime(SubmittedShipDate);
            ITimeModified = Helpers.LQDate.GetInt64TicksFromDateTime(TimeModified);
        }

        /// <summary>
        /// This formats lShipDate, not ShipDate, so it can differ from ShipDate if ConvertDates has
        /// not run since ShipDate changed.
        /// </summary>
        public string ShipDateCalc()
        {
            return Helpers.LQDate.GetStringFromInt64DateTicks(lShipDate);
        }

        /// <summary>
        /// Like ShipDateCalc, this reads the tick copy and not the SubmittedShipDate string.
        /// </summary>
        public string SubmittedShipDateCalc()
        {
            return Helpers.LQDate.GetStringFromInt64DateTicks(lSubmittedShipDate);
        }

        public string ConfirmationDateCalc()
        {
            return Helpers.LQDate.GetStringFromInt64DateTicks(lConfirmationDate);
        }

        public string TxnDateCalc()
        {
            return Helpers.LQDate.GetStringFromInt64DateTicks(lTxnDate);
        }

        /// <summary>
        /// Formats ITimeModified, the tick copy of TimeModified.
        /// </summary>
        public string UpdatedCalc()
        {
            return Helpers.LQDate.GetStringFromInt64DateTicks(ITimeModified);
        }

        public string TerritoryId { get; set; }

        public string CustomerId { get; set; }

        public string RadiusOrderNumber { get; set; }

        public string PONumber { get; set; }

        /// <summary>
        /// Holds bit flags; test and change single options with &amp; and |, or through
        /// GetOptionArray and SetOptionsFromArray.
        /// </summary>
        public OrderOptions Options { get; set; }
        public string RepNotes { get; set; }

        public OrderStatus Status { get; set; }
        public string ClientOrderNumber { get; set; }

        public string ShipDate { get; set; }

        public long lShipDate { get; set; }

        public string ShipMethodId { get; set; }

        public string ProcessNotes { get; set; }

        public string TxnDate { get; set; }

        public long lTxnDate { get; set; }

        public string ConfirmationDate { get; set; }

        public long lConfirmationDate { get; set; }

        public string SubmittedShipDate { get; set; }

        public long lSubmittedShipDate { get; set; }

        public string SubmittedShipMethodId { get; set; }

        public string Identifier { get; set; }
        public int SyncPending { get; set; }

        public string TimeModified { get; set; }

        public long ITimeModified { get; set; }

        public int IsDeleted { get; set; }

        public int Stage { get; set; }
        public int OrdType { get; set; }


		/// <summary>
		/// Writes this order's values onto the order passed in, field by field, and a null item
		/// throws on the first assignment. Table names set by the constructor are not copied. A
		/// field added to the class must also be added here, or copies keep the target's old value
		/// for it.
		/// </summary>
		public void CopyOrderItem(ref SalesOrder item)
		{
            item.ID = this.ID;
            item.CustomerId = this.CustomerId;
            item.TerritoryId = this.TerritoryId;
			item.RadiusOrderNumber = this.RadiusOrderNumber;
			item.PONumber = this.PONumber;
			item.Options = this.Options;
			item.RepNotes = this.RepNotes;
			item.Status = this.Status;
			item.ClientOrderNumber = this.ClientOrderNumber;
			item.ShipDate = this.ShipDate;
			item.lShipDate = this.lShipDate;
			item.ShipMethodId = this.ShipMethodId;
			item.ProcessNotes = this.ProcessNotes;
			item.TxnDate = this.TxnDate;
			item.lTxnDate = this.lTxnDate;
			item.ConfirmationDate = this.ConfirmationDate;
			item.lConfirmationDate = this.lConfirmationDate;
			item.SubmittedShipDate = this.SubmittedShipDate;
			item.lSubmittedShipDate = this.lSubmittedShipDate;
			item.SubmittedShipMethodId = this.SubmittedShipMethodId;
            item.Identifier = this.Identifier;
			item.SyncPending = this.SyncPending;
			item.TimeModified = this.TimeModified;
            item.ITimeModified = this.ITimeModified;
            item.Stage = this.Stage;
            item.OrdType = this.OrdType;
		}

        /// <summary>
        /// Builds a 17-slot array in which slot n holds OptionN, the bit 1 &lt;&lt; (n - 1), and
        /// slot 0 is never set and stays false. For example, Options 5 sets Option1 and Option3,
        /// giving b[1] and b[3] true and all other slots false. Bits above Option16 have no slot
        /// and are dropped.
        /// </summary>
        public bool[] GetOptionArray()
		{
            bool[] b = new bool[17];
            if( (Options & OrderOptions.Option1) == OrderOptions.Option1 ) { b[1] = true; }
            else { b[1] = false; }
            if ((Options & OrderOptions.Option2) == OrderOptions.Option2) { b[2] = true; }
            else { b[2] = false; }
            if ((Options & OrderOptions.Option3) == OrderOptions.Option3) { b[3] = true; }
            else { b[3] = false; }
            if ((Options & OrderOptions.Option4) == OrderOptions.Option4) { b[4] = true; }
            else { b[4] = false; }
            if ((Options & OrderOptions.Option5) == OrderOptions.Option5) { b[5] = true; }
            else { b[5] = false; }
            if ((Options & OrderOptions.Option6) == OrderOptions.Option6) { b[6] = true; }
            else { b[6] = false; }
            if ((Options & OrderOptions.Option7) == OrderOptions.Option7) { b[7] = true; }
            else { b[7] = false; }
            if ((Options & OrderOptions.Option8) == OrderOptions.Option8) { b[8] = true; }
            else { b[8] = false; }
            if ((Options & OrderOptions.Option9) == OrderOptions.Option9) { b[9] = true; }
            else { b[9] = false; }
            if ((Options & OrderOptions.Option10) == OrderOptions.Option10) { b[10] = true; }
            else { b[10] = false; }
            if ((Options & OrderOptions.Option11) == OrderOptions.Option11) { b[11] = true; }
            else { b[11] = false; }
            if ((Options & OrderOptions.Option12) == OrderOptions.Option12) { b[12] = true; }
            else { b[12] = false; }
            if ((Options & OrderOptions.Option13) == OrderOptions.Option13) { b[13] = true; }
            else { b[13] = false; }
            if ((Options & OrderOptions.Option14) == OrderOptions.Option14) { b[14] = true; }
            else { b[14] = false; }
            if ((Options & OrderOptions.Option15) == OrderOptions.Option15) { b[15] = true; }
            else { b[15] = false; }
            if ((Options & OrderOptions.Option16) == OrderOptions.Option16) { b[16] = true; }
            else { b[16] = false; }
            return b;
        }

        /// <summary>
        /// Rebuilds Options from scratch, so any flag not set in the array is cleared. A null array
        /// leaves Options at 0, and a shorter array only reads the slots it has. Slot 0 and slots
        /// past 16 are ignored. For example, { false, true, false, true } gives Option1 | Option3 =
        /// 5. Passing in GetOptionArray's result restores the same 16 bits.
        /// </summary>
        public void SetOptionsFromArray( bool[] bArray)
		{
            // Clearing first matters, because the checks below only add bits.
            Options = (OrderOptions)0;
            if ( bArray != null )
			{
                if ( bArray.Length > 1  && bArray[1] ) { Options |= OrderOptions.Option1; }
                if (bArray.Length > 2 && bArray[2]) { Options |= OrderOptions.Option2; }
                if (bArray.Length > 3 && bArray[3]) { Options |= OrderOptions.Option3; }
                if (bArray.Length > 4 && bArray[4]) { Options |= OrderOptions.Option4; }
                if (bArray.Length > 5 && bArray[5]) { Options |= OrderOptions.Option5; }
                if (bArray.Length > 6 && bArray[6]) { Options |= OrderOptions.Option6; }
                if (bArray.Length > 7 && bArray[7]) { Options |= OrderOptions.Option7; }
                if (bArray.Length > 8 && bArray[8]) { Options |= OrderOptions.Option8; }
                if (bArray.Length > 9 && bArray[9]) { Options |= OrderOptions.Option9; }
                if (bArray.Length > 10 && bArray[10]) { Options |= OrderOptions.Option10; }
                if (bArray.Length > 11 && bArray[11]) { Options |= OrderOptions.Option11; }
                if (bArray.Length > 12 && bArray[12]) { Options |= OrderOptions.Option12; }
                if (bArray.Length > 13 && bArray[13]) { Options |= OrderOptions.Option13; }
                if (bArray.Length > 14 && bArray[14]) { Options |= OrderOptions.Option14; }
                if (bArray.Length > 15 && bArray[15]) { Options |= OrderOptions.Option15; }
                if (bArray.Length > 16 && bArray[16]) { Options |= OrderOptions.Option16; }
			}
		}

    }
}
