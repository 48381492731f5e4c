/*
 * Models a credit memo header: customer, memo numbers, PO number, status, total, ship and
 * transaction dates, ship method, terms and sales rep, plus sync bookkeeping. CreditMemo is a
 * GenericItem whose constructor registers typed columns and whose overrides route names to
 * properties before forwarding to the base. Three dates are kept twice, as text and as a long, and
 * ConvertDates fills lShipDate, lTxnDate and ITimeModified from ShipDate, TxnDate and
 * TimeModified. CreditMemoServer carries the text dates and an ID but no tick fields or
 * SyncPending.
 */
using System;

namespace BelraTro.Models
{
    public class CreditMemo : GenericItem
    {
	    public CreditMemo()
	    {
			m_sTableName = "CreditMemo";
			m_sAPITableName = "CreditMemo";
			m_sHumanReadableName = "Credit Memo";
			m_sHumanReadablePluralName = "Credit Memos";
			m_sRadiusSyncTableName = m_sAPITableName;

			CustomerId = "";
		    RadiusMemoNumber = "";
		    ClientMemoNumber = "";
		    PONumber = "";
		    Status = 0;
		    // The int literal 0 converts implicitly to the double property.
		    TotalAmount = 0;
		    ShipDate = "";
		    // Each tick field starts at 0 and changes only through SetInt64Value or ConvertDates,
		    // so it can differ from its text date until one of those runs.
		    lShipDate = 0;
		    ShipMethodId = "";
		    TxnDate = "";
		    lTxnDate = 0;
		    Identifier = "";
		    SyncPending = 0;
			TimeModified = "";
		    ITimeModified = 0;
		    IsDeleted = 0;
		    TermsId = "";
		    SalesRepId = "";

		    AddField("CustomerId", "string");
		    AddField("RadiusMemoNumber", "string");
		    AddField("ClientMemoNumber", "string");
		    AddField("PONumber", "string");
		    AddField("Status", "int");
		    AddField("ShipDate", "string");
		    // Registered as "double", so TotalAmount is read and written only through
		    // SetDoubleValue and GetDoubleValue.
		    AddField("TotalAmount", "double");
		    AddField("lShipDate", "long");
		    AddField("ShipMethodId", "string");
		    AddField("TxnDate", "string");
		    AddField("lTxnDate", "long");
		    AddField("Identifier", "string");
		    AddField("SyncPending", "int");
		    AddField("TimeModified", "string");
		    AddField("ITimeModified", "long");
		    AddField("IsDeleted", "int");
		    AddField("TermsId", "string");
		    AddField("SalesRepId", "string");
	    }

		/// <summary>
		/// TotalAmount is the only double column; any other name only reaches the base.
		/// </summary>
		public override void SetDoubleValue(string sName, double dbValue)
		{
			if (sName.CompareTo("TotalAmount") == 0)
			{
				TotalAmount = dbValue;
			}

			base.SetDoubleValue(sName, dbValue);

		}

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
			if (sName.CompareTo("IsDeleted") == 0)
			{
				IsDeleted = nValue;
			}
			base.SetInt32Value(sName, nValue);
		}

		/// <summary>
		/// Handles the three long columns. Each assignment leaves the text date it mirrors
		/// untouched, so setting lShipDate here does not change ShipDate.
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
			if (sName.CompareTo("ITimeModified") == 0)
			{
				ITimeModified = lValue;
			}

			base.SetInt64Value(sName, lValue);
		}

		/// <summary>
		/// All eleven checks run on every call, since none returns, and each value is then
		/// forwarded to the base whether or not it matched.
		/// </summary>
		public override void SetStringValue(string sName, string sValue)
		{
			if (sName.CompareTo("CustomerId") == 0)
			{
				CustomerId = sValue;
			}
			if (sName.CompareTo("RadiusMemoNumber") == 0)
			{
				RadiusMemoNumber = sValue;
			}
			if (sName.CompareTo("PONumber") == 0)
			{
				PONumber = sValue;
			}
			if (sName.CompareTo("ClientMemoNumber") == 0)
			{
				ClientMemoNumber = sValue;
			}
			if (sName.CompareTo("ShipDate") == 0)
			{
				ShipDate = sValue;
			}
			if (sName.CompareTo("ShipMethodId") == 0)
			{
				ShipMethodId = sValue;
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
			if (sName.CompareTo("SalesRepId") == 0)
			{
				SalesRepId = sValue;
			}
			if (sName.CompareTo("TermsId") == 0)
			{
				TermsId = sValue;
			}
			base.SetStringValue(sName, sValue);
		}

		/// <summary>
		/// No bool column is registered for CreditMemo, so this and GetBoolValue only delegate to
		/// GenericItem.
		/// </summary>
		public override void SetBoolValue(string sName, bool bValue)
		{


			base.SetBoolValue(sName, bValue);
		}

		/// <summary>
		/// Returns on the first match among the eleven string columns; numeric columns and unknown
		/// names fall through to the base.
		/// </summary>
		public override string GetStringValue(string sName)
		{
			if (sName.CompareTo("CustomerId") == 0)
			{
				return CustomerId;
			}
			if (sName.CompareTo("RadiusMemoNumber") == 0)
			{
				return RadiusMemoNumber;
			}
			if (sName.CompareTo("PONumber") == 0)
			{
				return PONumber;
			}
			if (sName.CompareTo("ClientMemoNumber") == 0)
			{
				return ClientMemoNumber;
			}
			if (sName.CompareTo("ShipDate") == 0)
			{
				return ShipDate;
			}
			if (sName.CompareTo("ShipMethodId") == 0)
			{
				return ShipMethodId;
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
			if (sName.CompareTo("TermsId") == 0)
			{
				return TermsId;
			}
			if (sName.CompareTo("SalesRepId") == 0)
			{
				return SalesRepId;
			}

			return base.GetStringValue(sName);
		}

		public override double GetDoubleValue(string sName)
		{
			if (sName.CompareTo("TotalAmount") == 0)
			{
				return TotalAmount;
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

		public override bool GetBoolValue(string sName)
		{


			return base.GetBoolValue(sName);
		}

		/// <summary>
		/// Returns the stored tick value as is, without calling ConvertDates. A changed text date
		/// shows up here only after that method runs.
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

			if (sName.CompareTo("ITimeModified") == 0)
			{
				return ITimeModified;
			}

			return base.GetInt64Value(sName);

		}

		/// <summary>
		/// Converts all three text dates in one pass. Each line overwrites its tick field,
		/// including a value set earlier through SetInt64Value, with whatever LQDate derives from
		/// the text.
		/// </summary>
		public override void ConvertDates()
		{
			lShipDate = Helpers.LQDate.GetInt64TicksFromDateTime(ShipDate);
			lTxnDate = Helpers.LQDate.GetInt64TicksFromDateTime(TxnDate);
			ITimeModified = Helpers.LQDate.GetInt64TicksFromDateTime(TimeModified);
		}

		public String CustomerId { get; set; }//API:CustomerId
	    public String RadiusMemoNumber { get; set; }//API:RadiusMemoNumber
	    public String ClientMemoNumber { get; set; }//API:ClientMemoNumber
	    public String PONumber { get; set; }//API:PONumber
	    public int Status { get; set; }//API:Status
	    public double TotalAmount { get; set; }//API:TotalAmount
	    public String ShipDate { get; set; }//API:ShipDate
	    public Int64 lShipDate { get; set; }//API:lShipDate
	    public String TxnDate { get; set; }//API:TxnDate
	    public Int64 lTxnDate { get; set; }//API:lTxnDate
	    public String Identifier { get; set; }//API:Identifier
	    public int SyncPending { get; set; }//API:SyncPending
	    public String TimeModified { get; set; }//API:TimeModified
	    public Int64 ITimeModified { get; set; }//API:ITimeModified
	    public int IsDeleted { get; set; }//API:IsDeleted
	    public String ShipMethodId { get; set; }//API:ShipMethodId
	    public String SalesRepId { get; set; }//API:SalesRepId
	    public String TermsId { get; set; }//API:TermsId
    }

    /// <summary>
    /// Server-side shape that has an ID, keeps dates only as text and has no tick fields or
    /// SyncPending. Its constructor starts every string empty rather than null.
    /// </summary>
    public class CreditMemoServer
    {
	    public String ID { get; set; }//API:ID
	    public String CustomerId { get; set; }//API:CustomerId
	    public String RadiusMemoNumber { get; set; }//API:RadiusMemoNumber
	    public String ClientMemoNumber { get; set; }//API:ClientMemoNumber
	    public String PONumber { get; set; }//API:PONumber
	    public int Status { get; set; }//API:Status
	    public double TotalAmount { get; set; }//API:TotalAmount
	    public String ShipDate { get; set; }//API:ShipDate
	    public String TxnDate { get; set; }//API:TxnDate
	    public String TimeModified { get; set; }//API:TimeModified
	    public int IsDeleted { get; set; }//API:IsDeleted
	    public String SalesRepId { get; set; }//API:SalesRepId
	    public String TermsId { get; set; }//API:TermsId
	    public String ShipMethodId { get; set; }//API:ShipMethodId

	    public CreditMemoServer()
	    {
		    ID = string.Empty;
		    CustomerId = string.Empty;
		    RadiusMemoNumber = string.Empty;
		    ClientMemoNumber = string.Empty;
		    PONumber = string.Empty;
		    Status = 0;
		    TotalAmount = 0;
		    ShipDate = string.Empty;
		    TxnDate = string.Empty;
		    IsDeleted = 0;
		    ShipMethodId = string.Empty;
		    TimeModified = string.Empty;
		    SalesRepId = string.Empty;
		    TermsId = string.Empty;
	    }
    }
}
