
/*
 * Describes a unit of measure as a GenericItem: its identifier, name, several unit-count texts,
 * pack unit, symbols, split price and quantity, weight, conversion and formula text, and sync
 * bookkeeping. The constructor first gives every property an empty or zero value and then
 * registers twenty typed fields by name with AddField. The typed Set and Get overrides dispatch on
 * those names: doubles for the two split values, ints for the pack unit and flags, a long for the
 * modification ticks, and strings for the rest. Any unmatched name goes to the base. ConvertDates
 * fills ITimeModified from the TimeModified text, and UpdatedCalc turns it back into text.
 */
namespace BelraTro.Models
{
    public class UnitOfMeasure : GenericItem
    {
        /// <summary>
        /// This record has no TimeCreated or ITimeCreated field, so only the modification time is
        /// kept.
        /// </summary>
        public UnitOfMeasure()
        {
            m_sTableName = "UnitOfMeasure";
            m_sAPITableName = "UnitOfMeasure";
            m_sHumanReadableName = "UnitOfMeasure";
            m_sHumanReadablePluralName = "UnitOfMeasures";
            m_sRadiusSyncTableName = m_sAPITableName;

            Identifier = "";
            Name = "";
            UnitCount = "";
            UnitCountCatalog = "";
            UnitCountPurchage = "";
            UnitCountShipping = "";
            UnitCountPriceList = "";
            // PackUnit is an int, while Weight and the unit counts are text. Those text values
            // therefore travel through SetStringValue and GetStringValue, not through the numeric
            // accessors.
            PackUnit = 0;
            UOMSymbol = "";
            SplitPrice = 0;
            SplitQty = 0;
            SplitSymbol = "";
            Weight = "";
            WeightUnit = "";
            Formula = "";
            Conversion = "";
            TimeModified = "";
            ITimeModified = 0;
            IsDeleted = 0;
            SyncPending = 0;

            // Each type string here pairs with the override that handles the name. For example,
            // "SplitPrice" is registered as "double" and is picked up only by SetDoubleValue and
            // GetDoubleValue.
            AddField("Identifier", "string");
            AddField("Name", "string");
            AddField("UnitCount", "string");
            AddField("UnitCountCatalog", "string");
            // "UnitCountPurchage" must be spelled exactly the same here and in SetStringValue and
            // GetStringValue for the value to reach its property.
            AddField("UnitCountPurchage", "string");            
            AddField("UnitCountShipping", "string");
            AddField("UnitCountPriceList", "string");
            AddField("PackUnit", "int");
            AddField("UOMSymbol", "string");
            AddField("SplitPrice", "double");
            AddField("SplitQty", "double");
            AddField("SplitSymbol", "string");
            AddField("Weight", "string");
            AddField("WeightUnit", "string");
            AddField("Conversion", "string");
            AddField("Formula", "string");
            AddField("TimeModified", "string");
            AddField("ITimeModified", "long");
            AddField("IsDeleted", "int");
            AddField("SyncPending", "int"); 
        }

        #region -- Overrides --

        /// <summary>
        /// SplitPrice and SplitQty are the only doubles handled. SetDoubleValue("SplitQty", 2.5)
        /// sets SplitQty to 2.5 and then still forwards the pair to the base.
        /// </summary>
        public override void SetDoubleValue(string sName, double dbValue)
        {
            if (sName.CompareTo("SplitPrice") == 0)
            {
                SplitPrice = dbValue;
            }

            if (sName.CompareTo("SplitQty") == 0)
            {
                SplitQty = dbValue;
            }

            base.SetDoubleValue(sName, dbValue);
        }

        /// <summary>
        /// The three int fields are matched by independent ifs, so all three comparisons run before
        /// the base call whatever the name.
        /// </summary>
        public override void SetInt32Value(string sName, int nValue)
        {
            if (sName.CompareTo("PackUnit") == 0)
            {
                PackUnit = nValue;
            }            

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

        /// <summary>
        /// ITimeModified is the only long field. Setting it here does not change the TimeModified
        /// text.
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
        /// All fourteen registered string names are compared in turn with no early return, then the
        /// base is called. Setting TimeModified here does not update ITimeModified until
        /// ConvertDates runs.
        /// </summary>
        public override void SetStringValue(string sName, string sValue)
        {
            if (sName.CompareTo("Identifier") == 0)
            {
                Identifier = sValue;
            }

            if (sName.CompareTo("Name") == 0)
            {
                Name = sValue;
            }

            if (sName.CompareTo("UnitCount") == 0)
            {
                UnitCount = sValue;
            }

            if (sName.CompareTo("UnitCountCatalog") == 0)
            {
                UnitCountCatalog = sValue;
            }

            if (sName.CompareTo("UnitCountPurchage") == 0)
            {
                UnitCountPurchage = sValue;
            }

            if (sName.CompareTo("UnitCountShipping") == 0)
            {
                UnitCountShipping = sValue;
            }

            if (sName.CompareTo("UnitCountPriceList") == 0)
            {
                UnitCountPriceList = sValue;
            }

            if (sName.CompareTo("UOMSymbol") == 0)
            {
                UOMSymbol = sValue;
            }

            if (sName.CompareTo("SplitSymbol") == 0)
            {
                SplitSymbol = sValue;
            }

            if (sName.CompareTo("Weight") == 0)
            {
                Weight = sValue;
            }

            if (sName.CompareTo("WeightUnit") == 0)
            {
                WeightUnit = sValue;
            }

            if (sName.CompareTo("Conversion") == 0)
            {
                Conversion = sValue;
            }

            if (sName.CompareTo("Formula") == 0)
            {
                Formula = sValue;
            }

            if (sName.CompareTo("TimeModified") == 0)
            {
                TimeModified = sValue;
            }

            base.SetStringValue(sName, sValue);
        }

        /// <summary>
        /// Checks the same fourteen names as SetStringValue and returns on the first match. A
        /// numeric field asked for here, such as "PackUnit", is not matched and falls to the base.
        /// </summary>
        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("Identifier") == 0)
            {
                return Identifier;
            }

            if (sName.CompareTo("Name") == 0)
            {
                return Name;
            }

            if (sName.CompareTo("UnitCount") == 0)
            {
                return UnitCount;
            }

            if (sName.CompareTo("UnitCountCatalog") == 0)
            {
                return UnitCountCatalog;
            }

            if (sName.CompareTo("UnitCountPurchage") == 0)
            {
                return UnitCountPurchage;
            }

            if (sName.CompareTo("UnitCountShipping") == 0)
            {
                return UnitCountShipping;
            }

            if (sName.CompareTo("UnitCountPriceList") == 0)
            {
                return UnitCountPriceList;
            }

            if (sName.CompareTo("UOMSymbol") == 0)
            {
                return UOMSymbol;
            }

            if (sName.CompareTo("SplitSymbol") == 0)
            {
                return SplitSymbol;
            }

            if (sName.CompareTo("Weight") == 0)
            {
                return Weight;
            }

            if (sName.CompareTo("WeightUnit") == 0)
            {
                return WeightUnit;
            }

            if (sName.CompareTo("Conversion") == 0)
            {
                return Conversion;
            }

            if (sName.CompareTo("Formula") == 0)
            {
                return Formula;
            }

            if (sName.CompareTo("TimeModified") == 0)
            {
                return TimeModified;
            }

            return base.GetStringValue(sName);
        }

        /// <summary>
        /// Returns the stored double for the two split fields. Asking for them through
        /// GetInt32Value or GetStringValue does not reach these properties.
        /// </summary>
        public override double GetDoubleValue(string sName)
        {
            if (sName.CompareTo("SplitPrice") == 0)
            {
                return SplitPrice;
            }

            if (sName.CompareTo("SplitQty") == 0)
            {
                return SplitQty;
            }

            return base.GetDoubleValue(sName);
        }

        public override int GetInt32Value(string sName)
        {
            if (sName.CompareTo("PackUnit") == 0)
            {
                return PackUnit;
            }            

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

        public override long GetInt64Value(string sName)
        {
            if (sName.CompareTo("ITimeModified") == 0)
            {
                return ITimeModified;
            }

            return base.GetInt64Value(sName);
        }

        /// <summary>
        /// Must run after TimeModified is set for ITimeModified to reflect it. The conversion goes
        /// only from text to number.
        /// </summary>
        public override void ConvertDates()
        {
            ITimeModified = Helpers.LQDate.GetInt64TicksFromDateTime(TimeModified);
        }
        /// <summary>
        /// Converts in the opposite direction to ConvertDates, but returns the text instead of
        /// storing it.
        /// </summary>
        public string UpdatedCalc()
        {
            return Helpers.LQDate.GetStringFromInt64DateTicks(ITimeModified);
        }

        #endregion

        #region -- Properties --

        public string Identifier { get; set; }
        public string Name { get; set; }
        public string UnitCount { get; set; }
        public string UnitCountCatalog { get; set; }
        public string UnitCountPurchage { get; set; }
        public string UnitCountShipping { get; set; }
        public string UnitCountPriceList { get; set; }
        public int PackUnit { get; set; }
        public string UOMSymbol { get; set; }
        public double SplitPrice { get; set; }
        public double SplitQty { get; set; }
        public string SplitSymbol { get; set; }
        public string Weight { get; set; }
        public string WeightUnit { get; set; }
        public string Conversion { get; set; }
        public string Formula { get; set; }
        public string TimeModified { get; set; }
        public long ITimeModified { get; set; }
        public int IsDeleted { get; set; }
        public int SyncPending { get; set; }

        #endregion
    }
}
