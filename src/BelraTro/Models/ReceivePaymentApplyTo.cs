/*
 * Holds one line that applies a received payment to an invoice, carrying invoice and payment
 * references, Amount, AmountPaid and an int Sequence. As in the other GenericItem models, the
 * constructor names the table, starts the property values and registers seventeen columns with
 * AddField. The typed Set and Get overrides route each known column name to its property and pass
 * every other name to the base class. ConvertDates derives the two numeric dates from their
 * strings, and the two Calc methods render those numbers back as strings.
 */
using System;
using System.Net.Http;
using BelraTro.Helpers;

#region UpdateStarted 69a27ddd-e672-5220-82e7-0b9d5332ec1d
#endregion UpdateStarted 69a27ddd-e672-5220-82e7-0b9d5332ec1d

namespace BelraTro.Models
{
	public class ReceivePaymentApplyTo : GenericItem
	{
		public ReceivePaymentApplyTo() 
		{
		    m_sTableName = "ReceivePaymentApplyTo";
			m_sAPITableName = "ReceivePaymentApplyTo";
			m_sHumanReadableName = "Receive Payment Apply To";
			m_sHumanReadablePluralName = "Receive Payments Apply To";
			m_sRadiusSyncTableName = m_sAPITableName;

		    CollectionId = "";

		    InvoiceId = "";

		    Description = "";

		    InvoiceNumber = "";

		    Amount = 0.0;

		    AmountPaid = 0.0;

		    Notation = "";

		    Identifier = "";

		    InvoiceIdentifier = "";

		    ReceivePaymentIdentifier = "";

		    SyncPending = 0;

		    Sequence = 0;

		    TimeModified = "";

		    TxnDate = "";

		    // lTxnDate is registered below but not assigned here; as an Int64 auto-property it
		    // still starts at 0.
		    ITimeModified = 0;

		    IsDeleted = 0;

			AddField("CollectionId", "string");
			AddField("InvoiceId", "string");
			AddField("Description", "string");
			AddField("InvoiceNumber", "string");
			AddField("Amount", "double");
			AddField("AmountPaid", "double");
			AddField("Notation", "string");
			AddField("Identifier", "string");
			AddField("InvoiceIdentifier", "string");
			AddField("ReceivePaymentIdentifier", "string");
			AddField("SyncPending", "int");
			AddField("Sequence", "int");
			AddField("TimeModified", "string");
			AddField("TxnDate", "string");
			AddField("ITimeModified", "long");
			// Registered as a long, so it is handled by SetInt64Value and GetInt64Value, both of
			// which test for it.
			AddField("lTxnDate", "long");
			AddField("IsDeleted", "int");
		}

		public override void SetDoubleValue(string sName, double dbValue)
		{
			
			// Two double columns; SetDoubleValue("AmountPaid", 40.0) fails the Amount test, sets
			// AmountPaid to 40.0 and still passes the pair to the base class.
			if (sName.CompareTo("Amount") == 0)
			{
				Amount = dbValue;
			}

			if (sName.CompareTo("AmountPaid") == 0)
			{
				AmountPaid = dbValue;
			}

 			base.SetDoubleValue(sName, dbValue);
		}

		public override void SetInt32Value(string sName, Int32 nValue)
		{
			

			// Sequence, SyncPending and IsDeleted are the int columns; a long column sent here,
			// such as "lTxnDate", matches nothing and only reaches the base class.
			if (sName.CompareTo("Sequence") == 0)
			{
				Sequence = nValue;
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

		public override void SetInt64Value(string sName, Int64 lValue)
		{
			

			if (sName.CompareTo("ITimeModified") == 0)
			{
				ITimeModified = lValue;
			}

			if (sName.CompareTo("lTxnDate") == 0)
			{
				lTxnDate = lValue;
			}

			base.SetInt64Value(sName, lValue);
		}

		public override void SetStringValue(string sName, string sValue)
		{
			

			if (sName.CompareTo("CollectionId") == 0)
			{
				CollectionId = sValue;
			}

			if (sName.CompareTo("InvoiceId") == 0)
			{
				InvoiceId = sValue;
			}

			if (sName.CompareTo("Description") == 0)
			{
				Description = sValue;
			}

			if (sName.CompareTo("InvoiceNumber") == 0)
			{
				InvoiceNumber = sValue;
			}

			if (sName.CompareTo("Notation") == 0)
			{
				Notation = sValue;
			}

			if (sName.CompareTo("Identifier") == 0)
			{
				Identifier = sValue;
			}

			if (sName.CompareTo("InvoiceIdentifier") == 0)
			{
				InvoiceIdentifier = sValue;
			}

			if (sName.CompareTo("ReceivePaymentIdentifier") == 0)
			{
				ReceivePaymentIdentifier = sValue;
			}

			if (sName.CompareTo("TimeModified") == 0)
			{
				TimeModified = sValue;
			}

			if (sName.CompareTo("TxnDate") == 0)
			{
				TxnDate = sValue;
			}

			// Runs for matched and unmatched names alike, so the base class sees every string
			// assignment.
			base.SetStringValue(sName, sValue);
		}

		public override string GetStringValue(string sName)
		{

			
			// Ten string columns are tested in turn before the fallback, so an unknown name costs
			// all ten comparisons.
			if (sName.CompareTo("CollectionId") == 0)
			{
				return CollectionId;
			}

			if (sName.CompareTo("InvoiceId") == 0)
			{
				return InvoiceId;
			}

			if (sName.CompareTo("Description") == 0)
			{
				return Description;
			}

			if (sName.CompareTo("InvoiceNumber") == 0)
			{
				return InvoiceNumber;
			}

			if (sName.CompareTo("Notation") == 0)
			{
				return Notation;
			}

			if (sName.CompareTo("Identifier") == 0)
			{
				return Identifier;
			}

			if (sName.CompareTo("InvoiceIdentifier") == 0)
			{
				return InvoiceIdentifier;
			}

			if (sName.CompareTo("ReceivePaymentIdentifier") == 0)
			{
				return ReceivePaymentIdentifier;
			}

			if (sName.CompareTo("TimeModified") == 0)
			{
				return TimeModified;
			}

			if (sName.CompareTo("TxnDate") == 0)
			{
				return TxnDate;
			}

			return base.GetStringValue(sName);
		}

		public override double GetDoubleValue(string sName)
		{
			
			if (sName.CompareTo("Amount") == 0)
			{
				return Amount;
			}

			if (sName.CompareTo("AmountPaid") == 0)
			{
				return AmountPaid;
			}

			// Only Amount and AmountPaid are handled here; any other double name is answered by
			// the base class.
			return base.GetDoubleValue(sName);
		}

		public override Int32 GetInt32Value(string sName)
		{
			
			
			if (sName.CompareTo("Sequence") == 0)
			{
				return Sequence;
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

		public override Int64 GetInt64Value(string sName)
		{
			

			if (sName.CompareTo("ITimeModified") == 0)
			{
				return ITimeModified;
			}

			if (sName.CompareTo("lTxnDate") == 0)
			{
				return lTxnDate;
			}

			return base.GetInt64Value(sName);
		}

		public override void ConvertDates()
		{
			// Both numbers are recomputed from their strings on each call, replacing values set
			// earlier through SetInt64Value.
			ITimeModified = LQDate.GetInt64TicksFromDateTime(TimeModified);
			lTxnDate = LQDate.GetInt64TicksFromDateTime(TxnDate);

		}

        public string UpdatedCalc()
        {
            return LQDate.GetStringFromInt64DateTicks(ITimeModified);
        }
		
        /// <summary>
        /// Reads lTxnDate, so it shows the transaction date as of the last ConvertDates or
        /// SetInt64Value call.
        /// </summary>
        public string TxnDateCalc()
        {
            return LQDate.GetStringFromInt64DateTicks(lTxnDate);
        }

 //Do not change or add Overridden properties manually.	Code is Auto Generated."
 		public string CollectionId { get; set; }
		public string Description { get; set; }
		public string InvoiceNumber { get; set; }
		public double Amount { get; set; }
		public double AmountPaid { get; set; }
		public string Notation { get; set; }
		public string Identifier { get; set; }
		public string InvoiceIdentifier { get; set; }
		public string ReceivePaymentIdentifier { get; set; }
		public int Sequence { get; set; }
		public int SyncPending { get; set; }
		public string TimeModified { get; set; }
		public string TxnDate { get; set; }
		public Int64 lTxnDate { get; set; }
		public Int64 ITimeModified { get; set; }
		public int IsDeleted { get; set; }
		/// <summary>
		/// InvoiceId is declared last but registered second; the property order does not follow the
		/// AddField order, and the name-based methods do not depend on it.
		/// </summary>
		public string InvoiceId { get; set; }
 
		
	}
}

#region UpdateEnded 69a27ddd-e672-5220-82e7-0b9d5332ec1d
#endregion UpdateEnded 69a27ddd-e672-5220-82e7-0b9d5332ec1d
