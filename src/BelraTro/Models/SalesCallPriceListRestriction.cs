/*
 * Holds one price list restriction for a sales call, in a table keyed by SalesCallId. It derives
 * from NonIdItem and, besides the usual table names, tells the base class the name and type of its
 * primary key field; the SQLite PrimaryKey attribute marks the same property for the sqlite-net
 * table mapping. Typed Set and Get overrides map the seven registered columns to properties and
 * pass other names to the base class. ConvertDates derives ITimeModified from TimeModified, and
 * UpdatedCalc renders it back.
 */
using SQLite;
using System;
using System.Net.Http;
using BelraTro.Helpers;

#region UpdateStarted 739f2320-9b89-5dff-90bc-24f90d715071
#endregion UpdateStarted 739f2320-9b89-5dff-90bc-24f90d715071

namespace BelraTro.Models
{
	public class SalesCallPriceListRestriction : NonIdItem
	{
		public SalesCallPriceListRestriction() 
		{
		    m_sTableName = "SalesCallPriceListRestriction";
			m_sAPITableName = "SalesCallPriceListRestriction";
			m_sHumanReadableName = "Sales Call Price List Restriction";
			m_sHumanReadablePluralName = "Sales Call Price List Restrictions";
			m_sRadiusSyncTableName = m_sAPITableName;

			// Must name the same property that carries the SQLite PrimaryKey attribute; the two
			// are set separately and nothing here checks that they agree.
			m_sPrimaryKeyFieldName = "SalesCallId";
			m_sPrimaryKeyFieldType = "string";

		    // As the primary key, a SalesCallId value can occupy only one row of the table, so a
		    // second restriction for the same sales call cannot be stored beside the first.
		    SalesCallId = "";

		    PriceListId = "";

		    Identifier = "";

		    TimeModified = "";

		    ITimeModified = 0;

		    IsDeleted = 0;

		    SyncPending = 0;

			AddField("SalesCallId", "string");
			AddField("PriceListId", "string");
			AddField("Identifier", "string");
			AddField("TimeModified", "string");
			AddField("ITimeModified", "long");
			AddField("IsDeleted", "int");
			AddField("SyncPending", "int");
		}

		public override void SetDoubleValue(string sName, double dbValue)
		{
			

 			// No column of this model is a double, so every double name is handled by the base
 			// class.
 			base.SetDoubleValue(sName, dbValue);
		}

		public override void SetInt32Value(string sName, Int32 nValue)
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

		public override void SetInt64Value(string sName, Int64 lValue)
		{
			

			if (sName.CompareTo("ITimeModified") == 0)
			{
				ITimeModified = lValue;
			}

			base.SetInt64Value(sName, lValue);
		}

		public override void SetStringValue(string sName, string sValue)
		{
			

			// Each test is independent; SetStringValue("PriceListId", v) fails the SalesCallId
			// test, sets PriceListId and then still reaches base.SetStringValue.
			if (sName.CompareTo("SalesCallId") == 0)
			{
				SalesCallId = sValue;
			}

			if (sName.CompareTo("PriceListId") == 0)
			{
				PriceListId = sValue;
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

		public override string GetStringValue(string sName)
		{

			
			if (sName.CompareTo("SalesCallId") == 0)
			{
				return SalesCallId;
			}

			if (sName.CompareTo("PriceListId") == 0)
			{
				return PriceListId;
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

		public override Int32 GetInt32Value(string sName)
		{
			
			
			// IsDeleted and SyncPending are the only int columns; other names go to the base
			// getter.
			if (sName.CompareTo("IsDeleted") == 0)
			{
				return IsDeleted;
			}

			if (sName.CompareTo("SyncPending") == 0)
			{
				return SyncPending;
			}

			return base.GetInt32Value(sName);
		}

		public override Int64 GetInt64Value(string sName)
		{
			

			if (sName.CompareTo("ITimeModified") == 0)
			{
				return ITimeModified;
			}

			return base.GetInt64Value(sName);
		}

		public override void ConvertDates()
		{
			// Overwrites ITimeModified from TimeModified on each call, replacing any value set
			// through SetInt64Value.
			ITimeModified = LQDate.GetInt64TicksFromDateTime(TimeModified);

		}

        /// <summary>
        /// Depends only on ITimeModified, so it is current only after ConvertDates or SetInt64Value
        /// has run.
        /// </summary>
        public string UpdatedCalc()
        {
            return LQDate.GetStringFromInt64DateTicks(ITimeModified);
        }

 //Do not change or add Overridden properties manually.	Code is Auto Generated."
 		[SQLite.PrimaryKey]
		public string SalesCallId { get; set; }
		public string PriceListId { get; set; }
		public string Identifier { get; set; }
		public string TimeModified { get; set; }
		public Int64 ITimeModified { get; set; }
		public int IsDeleted { get; set; }
		public int SyncPending { get; set; }
 
		
	}
}

#region UpdateEnded 739f2320-9b89-5dff-90bc-24f90d715071
#endregion UpdateEnded 739f2320-9b89-5dff-90bc-24f90d715071
