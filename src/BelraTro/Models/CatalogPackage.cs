/*
 * Holds a link between a catalog and a package in two shapes: CatalogPackage, a GenericItem read
 * and written by field name, and CatalogPackageServer, a plain property bag. Each typed Get/Set
 * override checks the name against its own properties and otherwise defers to GenericItem. Every
 * setter also passes each value on to the base, whether or not it matched. ConvertDates derives
 * ITimeModified ticks from the TimeModified text and UpdatedCalc formats the ticks back, so the
 * two agree only after one of them runs.
 */
using System;

namespace BelraTro.Models
{
    public class CatalogPackage : GenericItem
    {
        public CatalogPackage()
        {
            m_sTableName = "CatalogPackage";
            m_sAPITableName = "CatalogPackage";
            m_sHumanReadableName = "Catalog Package";
            m_sHumanReadablePluralName = "Catalog Packages";
            // Copies the API name assigned just above, so this line must stay below that
            // assignment or it would copy whatever m_sAPITableName held before.
            m_sRadiusSyncTableName = m_sAPITableName;

            CatalogId = string.Empty;
            PackageId = string.Empty;
            DisplayOrder = 0;
            Identifier = string.Empty;
            SyncPending = 0;
            TimeModified = string.Empty;
            ITimeModified = 0;
            IsDeleted = 0;

            // Each type tag matches the accessor pair below that handles the name: "int" goes
            // through the Int32 pair, "long" through the Int64 pair and "string" through the
            // string pair.
            AddField("CatalogId", "string");
            AddField("PackageId", "string");
            AddField("DisplayOrder", "int");
            AddField("Identifier", "string");
            AddField("SyncPending", "int");
            AddField("TimeModified", "string");
            AddField("ITimeModified", "long");
            AddField("IsDeleted", "int");

        }

        /// <summary>
        /// String.CompareTo uses a culture-sensitive, case-sensitive comparison, and a null sName
        /// throws. A match stores the value but does not return, so the base call runs for every
        /// name.
        /// </summary>
        public override void SetInt32Value(string sName, int nValue)
        {
            if (sName.CompareTo("SyncPending") == 0)
            {
                SyncPending = nValue;
            }
            if (sName.CompareTo("DisplayOrder") == 0)
            {
                DisplayOrder = nValue;
            }
            if (sName.CompareTo("IsDeleted") == 0)
            {
                IsDeleted = nValue;
            }

            base.SetInt32Value(sName, nValue);
        }

        public override void SetInt64Value(string sName, long lValue)
        {
            if (sName.CompareTo("ITimeModified") == 0)
            {
                ITimeModified = lValue;
            }

            base.SetInt64Value(sName, lValue);
        }

        public override void SetStringValue(string sName, string sValue)
        {
            if (sName.CompareTo("CatalogId") == 0)
            {
                CatalogId = sValue;
            }
            if (sName.CompareTo("PackageId") == 0)
            {
                PackageId = sValue;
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
        /// Returns the local property for the four string columns; any other name, including int
        /// and long columns, is answered by GenericItem.
        /// </summary>
        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("CatalogId") == 0)
            {
                return CatalogId;
            }
            if (sName.CompareTo("PackageId") == 0)
            {
                return PackageId;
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

	    public override long GetInt64Value(string sName)
	    {
		    if (sName.CompareTo("ITimeModified") == 0)
		    {
			    return ITimeModified;
		    }

			return base.GetInt64Value(sName);

	    }

	    public override int GetInt32Value(string sName)
	    {
		    if (sName.CompareTo("SyncPending") == 0)
		    {
			    return SyncPending;
		    }

		    if (sName.CompareTo("DisplayOrder") == 0)
		    {
				return DisplayOrder;
		    }

		    if (sName.CompareTo("IsDeleted") == 0)
		    {
				return IsDeleted;
		    }

		    return base.GetInt32Value(sName);
	    }

	    /// <summary>
	    /// Overwrites ITimeModified with ticks parsed from TimeModified. Run it after TimeModified
	    /// is loaded as text, or GetInt64Value keeps returning the old tick count.
	    /// </summary>
	    public override void ConvertDates()
	    {
		    ITimeModified = Helpers.LQDate.GetInt64TicksFromDateTime(TimeModified);
	    }

	    /// <summary>
	    /// Reads only ITimeModified, so a TimeModified changed without ConvertDates is not
	    /// reflected here.
	    /// </summary>
	    public string UpdatedCalc()
	    {
		    return Helpers.LQDate.GetStringFromInt64DateTicks(ITimeModified);
	    }

        public String CatalogId { get; set; }  //API:CatalogId
        public String PackageId { get; set; }  //API:PackageId
        public int DisplayOrder { get; set; }  //API:DisplayOrder
        public String Identifier { get; set; }  //API:Identifier
        public int SyncPending { get; set; } //API:SyncPending
        public String TimeModified { get; set; } //API:TimeModified
        public Int64 ITimeModified { get; set; } //API:ITimeModified
        public int IsDeleted { get; set; } //API:IsDeleted
    }

    /// <summary>
    /// Carries an ID but no SyncPending or tick field, and has no field registry or typed
    /// accessors. Its constructor starts every string empty rather than null.
    /// </summary>
    public class CatalogPackageServer
    {
        public String ID { get; set; }  //API:ID
        public String CatalogId { get; set; }  //API:CatalogId
        public String PackageId { get; set; }  //API:PackageId
        public int DisplayOrder { get; set; }  //API:DisplayOrder
        public String Identifier { get; set; }  //API:Identifier
        public String TimeModified { get; set; } //API:TimeModified
        public int IsDeleted { get; set; } //API:IsDeleted

        public CatalogPackageServer()
        {
            ID = string.Empty;
            CatalogId = string.Empty;
            PackageId = string.Empty;
            DisplayOrder = 0;
            Identifier = string.Empty;
            TimeModified = string.Empty;
	        IsDeleted = 0;
        }
    }

}
