/*
 * Holds one product image record whose picture travels as a Base64 string, and exposes its columns
 * both as typed properties and through name-keyed Get and Set overrides of GenericItem. The
 * constructor names the table, gives each property a starting value and registers the nine columns
 * with AddField. Code that knows only a column name then reads or writes through the typed Get and
 * Set methods, which pass names not handled here on to the base class. ConvertDates turns the
 * TimeModified string into the ITimeModified number, and UpdatedCalc turns that number back into a
 * string.
 */
using System;
using System.Net.Http;
using BelraTro.Helpers;

#region UpdateStarted f6287270-7e7a-408a-8ce6-bac31c037a1d
#endregion UpdateStarted f6287270-7e7a-408a-8ce6-bac31c037a1d

namespace BelraTro.Models
{
	public class ProductImage : GenericItem
	{
		public ProductImage() 
		{
		    // The sync table name is copied from m_sTableName a few lines down; it equals the API
		    // table name here only because both hold the same string.
		    m_sTableName = "ProductImage";
			m_sAPITableName = "ProductImage";
			m_sHumanReadableName = "Product Image";
			m_sHumanReadablePluralName = "Product Images";
			m_sRadiusSyncTableName = m_sTableName;

		    Identifier = "";

		    Description = "";

		    FileName = "";

		    FolderMainId = "";

		    Base64Data = "";

		    SyncPending = 0;

		    TimeModified = "";

		    ITimeModified = 0;

		    IsDeleted = 0;

			// Each registered name is one the overrides below test for; a column added here also
			// needs branches in the Set and Get methods for its type, or its value only ever
			// reaches the base class.
			AddField("Identifier", "string");
			AddField("Description", "string");
			AddField("FileName", "string");
			AddField("FolderMainId", "string");
			AddField("Base64Data", "string");
			AddField("SyncPending", "int");
			AddField("TimeModified", "string");
			AddField("ITimeModified", "long");
			AddField("IsDeleted", "int");
		}

		/// <summary>
		/// No column of this model is a double, so every double name goes straight to the base
		/// class.
		/// </summary>
		public override void SetDoubleValue(string sName, double dbValue)
		{
			

 			base.SetDoubleValue(sName, dbValue);
		}

		public override void SetInt32Value(string sName, Int32 nValue)
		{
			

			// Names are matched with String.CompareTo, a culture-aware comparison where 0 means
			// equal; a null sName throws NullReferenceException before any branch runs.
			if (sName.CompareTo("SyncPending") == 0)
			{
				SyncPending = nValue;
			}

			if (sName.CompareTo("IsDeleted") == 0)
			{
				IsDeleted = nValue;
			}

			// The base call also runs for matched names, so SetInt32Value("IsDeleted", 1) sets
			// IsDeleted to 1 and still hands ("IsDeleted", 1) to GenericItem.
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
			

			if (sName.CompareTo("Identifier") == 0)
			{
				Identifier = sValue;
			}

			if (sName.CompareTo("Description") == 0)
			{
				Description = sValue;
			}

			if (sName.CompareTo("FileName") == 0)
			{
				FileName = sValue;
			}

			if (sName.CompareTo("FolderMainId") == 0)
			{
				FolderMainId = sValue;
			}

			if (sName.CompareTo("Base64Data") == 0)
			{
				Base64Data = sValue;
			}

			if (sName.CompareTo("TimeModified") == 0)
			{
				TimeModified = sValue;
			}

			base.SetStringValue(sName, sValue);
		}

		public override string GetStringValue(string sName)
		{

			
			// The first match returns its property; a name handled under another type, such as
			// "SyncPending" asked for as a string, falls through to the base getter.
			if (sName.CompareTo("Identifier") == 0)
			{
				return Identifier;
			}

			if (sName.CompareTo("Description") == 0)
			{
				return Description;
			}

			if (sName.CompareTo("FileName") == 0)
			{
				return FileName;
			}

			if (sName.CompareTo("FolderMainId") == 0)
			{
				return FolderMainId;
			}

			if (sName.CompareTo("Base64Data") == 0)
			{
				return Base64Data;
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

			return base.GetInt64Value(sName);
		}

		public override void ConvertDates()
		{
			// Recomputes the number from the string on each call, overwriting any value set
			// earlier through SetInt64Value; after construction both start empty or 0.
			ITimeModified = LQDate.GetInt64TicksFromDateTime(TimeModified);

		}

        /// <summary>
        /// Reads only ITimeModified, so it reflects the last ConvertDates or SetInt64Value call,
        /// not later edits to TimeModified.
        /// </summary>
        public string UpdatedCalc()
        {
            return LQDate.GetStringFromInt64DateTicks(ITimeModified);
        }

 //Do not change or add Overridden properties manually.	Code is Auto Generated."
 		public string Identifier { get; set; }
		public string Description { get; set; }
		public string FileName { get; set; }
		public string FolderMainId { get; set; }
		public string Base64Data { get; set; }
		public int SyncPending { get; set; }
		public string TimeModified { get; set; }
		public Int64 ITimeModified { get; set; }
		public int IsDeleted { get; set; }
 
		
	}
}

#region UpdateEnded f6287270-7e7a-408a-8ce6-bac31c037a1d
#endregion UpdateEnded f6287270-7e7a-408a-8ce6-bac31c037a1d
