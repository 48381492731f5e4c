
/*
 * Defines a record that holds a unit string, a usage label, and a unit-of-measure id and
 * identifier as text, with creation and modification times and sync flags. It also defines a
 * second plain class with the same text and deletion fields. The GenericItem subclass registers
 * ten named, typed fields with AddField in its constructor and mirrors each one in a property. Its
 * name-keyed Set overrides assign the property whose name matches and then still forward the pair
 * to the base. Its Get overrides return the property on the first matching name or ask the base.
 * ConvertDates and UpdatedCalc convert between the TimeModified text and the ITimeModified number.
 */
namespace BelraTro.Models
{
    public class UnitOfMeasureDefaultUnit : GenericItem
    {
        /// <summary>
        /// Each name passed to AddField here is a key that the overrides below compare against with
        /// CompareTo, which is case-sensitive. If a name is renamed here but not in the overrides,
        /// the value still reaches the base, but the property is never set.
        /// </summary>
        public UnitOfMeasureDefaultUnit()
        {
            m_sTableName = "UnitOfMeasureDefaultUnit";
            m_sAPITableName = "UnitOfMeasureDefaultUnit";
            m_sHumanReadableName = "Unit Of Measure Default Unit";
            m_sHumanReadablePluralName = "Unit Of Measure Default Units";
            m_sRadiusSyncTableName = m_sAPITableName;

            AddField("TimeCreated", "string");
            AddField("TimeModified", "string");
            AddField("Unit", "string");
            AddField("UnitOfMeasureId", "string");
            AddField("UnitOfMeasureIdentifier", "string");
            AddField("UnitUsedFor", "string");
            AddField("IsDeleted", "int");
            AddField("ITimeModified", "long");
            AddField("ITimeCreated", "long");
            AddField("SyncPending", "int");

            // Every property starts as an empty string or zero, so the getters return "" or 0 for
            // a field that has not been loaded yet, not null.
            TimeCreated = "";
            TimeModified = "";
            Unit = "";
            UnitOfMeasureId = "";
            UnitOfMeasureIdentifier = "";
            UnitUsedFor = "";
            IsDeleted = 0;
            ITimeModified = 0;
            ITimeCreated = 0;
            SyncPending = 0;
        }

        #region -- Overrides --

        /// <summary>
        /// No field of this class is registered as "double", so this override and GetDoubleValue
        /// only forward to the base.
        /// </summary>
        public override void SetDoubleValue(string sName, double dbValue)
        {
            base.SetDoubleValue(sName, dbValue);
        }

        /// <summary>
        /// The ifs do not return, so every comparison runs and the base is always called last. For
        /// example, SetInt32Value("IsDeleted", 1) sets IsDeleted to 1 and then passes the same pair
        /// to the base. A null name throws on CompareTo.
        /// </summary>
        public override void SetInt32Value(string sName, int nValue)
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

        public override void SetInt64Value(string sName, long lValue)
        {
            if (sName.CompareTo("ITimeModified") == 0)
            {
                ITimeModified = lValue;
            }
            if (sName.CompareTo("ITimeCreated") == 0)
            {
                ITimeCreated = lValue;
            }
            base.SetInt64Value(sName, lValue);
        }

        /// <summary>
        /// Only the names registered as strings are matched here. A string sent for an int or long
        /// field, such as "IsDeleted", reaches only the base and leaves the property unchanged.
        /// </summary>
        public override void SetStringValue(string sName, string sValue)
        {
            if (sName.CompareTo("Unit") == 0)
            {
                Unit = sValue;
            }
            if (sName.CompareTo("UnitOfMeasureId") == 0)
            {
                UnitOfMeasureId = sValue;
            }
            if (sName.CompareTo("UnitOfMeasureIdentifier") == 0)
            {
                UnitOfMeasureIdentifier = sValue;
            }
            if (sName.CompareTo("UnitUsedFor") == 0)
            {
                UnitUsedFor = sValue;
            }
            if (sName.CompareTo("TimeModified") == 0)
            {
                TimeModified = sValue;
            }
            if (sName.CompareTo("TimeCreated") == 0)
            {
                TimeCreated = sValue;
            }

            base.SetStringValue(sName, sValue);
        }

        /// <summary>
        /// Returns on the first match. Any other name, including one that differs only by case,
        /// falls through to the base.
        /// </summary>
        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("Unit") == 0)
            {
                return Unit;
            }
            if (sName.CompareTo("UnitOfMeasureId") == 0)
            {
                return UnitOfMeasureId;
            }
            if (sName.CompareTo("UnitUsedFor") == 0)
            {
                return UnitUsedFor;
            }
            if (sName.CompareTo("UnitOfMeasureIdentifier") == 0)
            {
                return UnitOfMeasureIdentifier;
            }
            if (sName.CompareTo("TimeModified") == 0)
            {
                return TimeModified;
            }
            if (sName.CompareTo("TimeCreated") == 0)
            {
                return TimeCreated;
            }

            return base.GetStringValue(sName);
        }

        public override double GetDoubleValue(string sName)
        {
            return base.GetDoubleValue(sName);
        }

        public override int GetInt32Value(string sName)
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

        public override long GetInt64Value(string sName)
        {
            if (sName.CompareTo("ITimeModified") == 0)
            {
                return ITimeModified;
            }
            if (sName.CompareTo("ITimeCreated") == 0)
            {
                return ITimeCreated;
            }
            return base.GetInt64Value(sName);
        }

        /// <summary>
        /// Only ITimeModified is recomputed from the TimeModified text. ITimeCreated keeps whatever
        /// SetInt64Value last gave it, or its zero start.
        /// </summary>
        public override void ConvertDates()
        {
            ITimeModified = Helpers.LQDate.GetInt64TicksFromDateTime(TimeModified);
        }
        /// <summary>
        /// Returns ITimeModified as text through the helper without writing the result back into
        /// TimeModified. It is not an override, so it is reached only through this type.
        /// </summary>
        public string UpdatedCalc()
        {
            return Helpers.LQDate.GetStringFromInt64DateTicks(ITimeModified);
        }
        #endregion

        #region -- Properties --

        public int IsDeleted { get; set; }
        public string TimeCreated { get; set; }
        public string TimeModified { get; set; }
        public string Unit { get; set; }
        public string UnitOfMeasureId { get; set; }
        public string UnitOfMeasureIdentifier { get; set; }
        public string UnitUsedFor { get; set; }
        public long ITimeModified { get; set; }
        public long ITimeCreated { get; set; }
        public int SyncPending { get; set; }
        #endregion
    }

    /// <summary>
    /// Plain property holder with the record's seven text and deletion fields. It has no tick
    /// values, no SyncPending, no field registration and no base class, so none of the name-keyed
    /// access applies to it.
    /// </summary>
    public class UnitOfMeasureDefaultUnitServer
    {

        public int IsDeleted { get; set; }
        public string TimeCreated { get; set; }
        public string TimeModified { get; set; }
        public string Unit { get; set; }
        public string UnitOfMeasureId { get; set; }
        public string UnitOfMeasureIdentifier { get; set; }
        public string UnitUsedFor { get; set; }
    }
}
