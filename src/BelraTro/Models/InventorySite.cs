/*
 * Defines an inventory site record with an identifier and a name, built on GenericItem like the
 * other models. Its constructor registers six columns after ID and gives every property a non-null
 * default. The name-keyed overrides copy matching values into properties and forward every call to
 * the base chain. TimeModified is the only string date, and ConvertDates and UpdatedCalc move it
 * to and from the ITimeModified tick column.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using SQLite;
using BelraTro.Helpers;

namespace BelraTro.Models
{
    public class InventorySite : GenericItem
    {
        /// <summary>
        /// Here IsDeleted is registered before SyncPending, the reverse of the delivery models;
        /// only code that depends on list position would notice.
        /// </summary>
        public InventorySite()
        {
            m_sTableName = "InventorySite";
            m_sAPITableName = "InventorySite";
            m_sHumanReadableName = "Inventory Site";
            m_sHumanReadablePluralName = "Inventory Sites";

            m_sRadiusSyncTableName = m_sAPITableName;

            Identifier = "";
            Name = "";
            TimeModified = "";
            ITimeModified = 0;
            IsDeleted = 0;
            SyncPending = 0;

            AddField("Identifier", "string");
            AddField("Name", "string");
            AddField("TimeModified", "string");
            AddField("ITimeModified", "long");
            AddField("IsDeleted", "int");
            AddField("SyncPending", "int");
        }

        public string Identifier { get; set; }

        public string Name { get; set; }

        public string TimeModified { get; set; }

        public long ITimeModified { get; set; }

        public int IsDeleted { get; set; }

        public int SyncPending { get; set; }

        /// <summary>
        /// There are no double columns, so this override only forwards.
        /// </summary>
        public override void SetDoubleValue(string sName, double dbValue)
        {
            base.SetDoubleValue(sName, dbValue);
        }

        /// <summary>
        /// SetInt32Value("IsDeleted", 1) stores 1, fails the SyncPending test, and then makes the
        /// base call. Any int is accepted.
        /// </summary>
        public override void SetInt32Value(string sName, int nValue)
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

        public override void SetInt64Value(string sName, long lValue)
        {
            if (sName.CompareTo("ITimeModified") == 0)
            {
                ITimeModified = lValue;
            }
            base.SetInt64Value(sName, lValue);
        }

        /// <summary>
        /// Name and Identifier are free strings, with no uniqueness or emptiness check here.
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
            if (sName.CompareTo("TimeModified") == 0)
            {
                TimeModified = sValue;
            }
            base.SetStringValue(sName, sValue);
        }

        /// <summary>
        /// Returns the first match. "ID" and unknown names are answered by GenericItem, unknown
        /// ones as "".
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

        public override int GetInt32Value(string sName)
        {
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
        /// Only TimeModified is converted. Call this after it is set, or ITimeModified keeps its
        /// old value.
        /// </summary>
        public override void ConvertDates()
        {
            ITimeModified = LQDate.GetInt64TicksFromDateTime(TimeModified);
        }
        public string UpdatedCalc()
        {
            return LQDate.GetStringFromInt64DateTicks(ITimeModified);
        }
    }
}
