/*
 * Holds one received payment record with a double Amount and two dates, each kept both as a string
 * and as a number. The constructor sets the table names, starts every property empty or zero and
 * registers eleven columns with AddField. The typed Set and Get overrides map those column names
 * to properties and pass any other name to GenericItem. ConvertDates fills ITimeModified and
 * lTxnDate from TimeModified and TxnDate, and UpdatedCalc and TxnDateCalc turn those numbers back
 * into strings.
 */
using System;
using System.Net.Http;
using BelraTro.Helpers;

#region UpdateStarted 158c2b8f-1006-5364-88a4-de2606d754f1
#endregion UpdateStarted 158c2b8f-1006-5364-88a4-de2606d754f1

namespace BelraTro.Models
{
	public class ReceivePayment : GenericItem
	{
		public ReceivePayment() 
		{
		    m_sTableName = "ReceivePayment";
			m_sAPITableName = "ReceivePayment";
			m_sHumanReadableName = "Receive Payment";
			m_sHumanReadablePluralName = "Receive Payments";
			// The sync table name follows the API name; both hold the same string here.
			m_sRadiusSyncTableName = m_sAPITableName;

		    StopId = "";

		    CollectionTypeId = "";

		    Notation = "";

		    Amount = 0.0;

		    Identifier = "";

		    SyncPending = 0;

		    TimeModified = "";

		    TxnDate = "";

		    ITimeModified = 0;

		    lTxnDate = 0;

		    IsDeleted = 0;

			AddField("StopId", "string");
			AddField("CollectionTypeId", "string");
			AddField("Notation", "string");
			AddField("Amount", "double");
			AddField("Identifier", "string");
			AddField("SyncPending", "int");
			AddField("TimeModified", "string");
			AddField("TxnDate", "string");
			AddField("ITimeModified", "long");
			AddField("lTxnDate", "long");
			AddField("IsDeleted", "int");
		}

		public override void SetDoubleValue(string sName, double dbValue)
		{
			
			// Amount is the only double column; SetDoubleValue("Amount", 12.5) sets Amount to 12.5
			// and then passes the same pair to the base class.
			if (sName.CompareTo("Amount") == 0)
			{
				Amount = dbValue;
			}

 			base.SetDoubleValue(sName, dbValue);
		}

		public override void SetInt32Value(string sName, Int32 nValue)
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

		public override void SetInt64Value(string sName, Int64 lValue)
		{
			

			// Both numeric dates are registered as long, so they arrive here rather than through
			// SetInt32Value; the tests are separate ifs, and no name can match both.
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
			

			// These tests run in a different order from the AddField calls, which has no effect
			// because each compares against a distinct name.
			if (sName.CompareTo("StopId") == 0)
			{
				StopId = sValue;
			}

			if (sName.CompareTo("Notation") == 0)
			{
				Notation = sValue;
			}

			if (sName.CompareTo("TimeModified") == 0)
			{
				TimeModified = sValue;
			}

			if (sName.CompareTo("CollectionTypeId") == 0)
			{
				CollectionTypeId = sValue;
			}

			if (sName.CompareTo("Identifier") == 0)
			{
				Identifier = sValue;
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

			
			if (sName.CompareTo("StopId") == 0)
			{
				return StopId;
			}

			if (sName.CompareTo("Notation") == 0)
			{
				return Notation;
			}

			if (sName.CompareTo("TimeModified") == 0)
			{
				return TimeModified;
			}

			if (sName.CompareTo("CollectionTypeId") == 0)
			{
				return CollectionTypeId;
			}

			if (sName.CompareTo("Identifier") == 0)
			{
				return Identifier;
			}

			if (sName.CompareTo("TxnDate") == 0)
			{
				return TxnDate;
			}

			// Names not matched above, including numeric columns such as "Amount", fall through to
			// the base string getter.
			return base.GetStringValue(sName);
		}

		public override double GetDoubleValue(string sName)
		{
			
			// SetDoubleValue stores Amount in the property, so this returns the value last set
			// there or by direct assignment.
			if (sName.CompareTo("Amount") == 0)
			{
				return Amount;
			}

			return base.GetDoubleValue(sName);
		}

		public override Int32 GetInt32Value(string sName)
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
			// Each number is recomputed from its own string on every call, replacing any value set
			// earlier through SetInt64Value.
			ITimeModified = LQDate.GetInt64TicksFromDateTime(TimeModified);
			lTxnDate = LQDate.GetInt64TicksFromDateTime(TxnDate);

		}

        public string UpdatedCalc()
        {
            return LQDate.GetStringFromInt64DateTicks(ITimeModified);
        }
		
        /// <summary>
        /// Mirrors UpdatedCalc for the transaction date, reading lTxnDate rather than the TxnDate
        /// string.
        /// </summary>
        public string TxnDateCalc()
        {
            return LQDate.GetStringFromInt64DateTicks(lTxnDate);
        }

 //Do not change or add Overridden properties manually.	Code is Auto Generated."
 		public string StopId { get; set; }
		public string CollectionTypeId { get; set; }
		public string Notation { get; set; }
		public double Amount { get; set; }
		public string Identifier { get; set; }
		public int SyncPending { get; set; }
		public string TimeModified { get; set; }
		public Int64 ITimeModified { get; set; }
		public string TxnDate { get; set; }
		public Int64 lTxnDate { get; set; }
		public int IsDeleted { get; set; }
 
		
	}
}

#region UpdateEnded 158c2b8f-1006-5364-88a4-de2606d754f1
#endregion UpdateEnded 158c2b8f-1006-5364-88a4-de2606d754f1
