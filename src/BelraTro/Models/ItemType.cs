/*
 * Holds a named type record with an integer IosType as a GenericItem, reachable both through
 * properties and by field name. The constructor sets the table names and defaults, then registers
 * seven fields with type tags. The int, long and string overrides map those names onto the
 * properties and pass everything on to GenericItem. The double overrides only delegate, because no
 * double field is registered. ConvertDates and UpdatedCalc move the modification time between its
 * string and tick forms.
 */
using System;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Authorization;
using Microsoft.EntityFrameworkCore;
using BelraTro.Helpers;
using System.Security.Claims;

namespace BelraTro.Models
{
    public class ItemType : GenericItem
    {
        public ItemType()
        {
            // Required Variables
            m_sTableName = "ItemType";
            m_sAPITableName = "ItemType";
            // The sync name copies m_sTableName here, which holds the same "ItemType" text as the
            // API name.
            m_sRadiusSyncTableName = m_sTableName;
            m_sHumanReadableName = "Item Type";
            m_sHumanReadablePluralName = "Item Types";
            // Defaults
            Identifier = "";
            Name = "";
            IosType = 0;
            TimeModified = "";
            ITimeModified = 0;
            IsDeleted = 0;
            SyncPending = 0;
            // Define our class fields
            // these are used to move data
            // around the system
            AddField("Identifier", "string");
            AddField("Name", "string");
            // IosType is the only field tagged "int" that is not a flag, and it is handled by the
            // Int32 overrides along with IsDeleted and SyncPending.
            AddField("IosType", "int");
            AddField("TimeModified", "string");
            AddField("ITimeModified", "long");
            AddField("IsDeleted", "int");
            AddField("SyncPending", "int");
        }
        // Public Functions
        //
        // SetDoubleValue
        public override void SetDoubleValue(string sName, double dbValue)
        {
            // No double field belongs to this type, so every double write goes to GenericItem
            // unchanged.
            base.SetDoubleValue(sName, dbValue);
        }
        // SetInt32Value
        public override void SetInt32Value(string sName, Int32 nValue)
        {
            // Each if is tested on its own, and the base is called afterwards whatever the name,
            // so a matched value is held both here and by GenericItem. A null sName throws on the
            // first comparison.
            if (sName.CompareTo("IosType") == 0)
            {
                IosType = nValue;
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
        // SetInt64Value
        public override void SetInt64Value(string sName, long lValue)
        {
            if (sName.CompareTo("ITimeModified") == 0)
            {
                ITimeModified = lValue;
            }
            base.SetInt64Value(sName, lValue);
        }
        // SetStringValue
        public override void SetStringValue(string sName, string sValue)
        {
            // Matching is exact and case-sensitive, so "name" would not set Name and would reach
            // only the base.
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
        // GetStringValue
        public override string GetStringValue(string sName)
        {
            // The else-if chain returns on the first hit and skips the base. Only unmatched names,
            // for example "IosType" asked for as a string, fall through to GenericItem.
            if (sName.CompareTo("Identifier") == 0)
            {
                return (Identifier);
            }
            else if (sName.CompareTo("Name") == 0)
            {
                return (Name);
            }
            else if (sName.CompareTo("TimeModified") == 0)
            {
                return (TimeModified);
            }
            return (base.GetStringValue(sName));
        }
        public override double GetDoubleValue(string sName)
        {
            // Delegates only, because no double field is registered for this type.
            return (base.GetDoubleValue(sName));
        }
        // GetInt32Value
        public override Int32 GetInt32Value(string sName)
        {
            // For example, GetInt32Value("SyncPending") fails the IosType and IsDeleted tests,
            // then returns SyncPending from the third test.
            if (sName.CompareTo("IosType") == 0)
            {
                return (IosType);
            }
            else if (sName.CompareTo("IsDeleted") == 0)
            {
                return (IsDeleted);
            }
            else if (sName.CompareTo("SyncPending") == 0)
            {
                return (SyncPending);
            }
            return (base.GetInt32Value(sName));
        }
        // GetInt64Value
        public override long GetInt64Value(string sName)
        {
            if (sName.CompareTo("ITimeModified") == 0)
            {
                return (ITimeModified);
            }
            return (base.GetInt64Value(sName));
        }
        // Override when outside code may be trying to send date values
        // in a non-int64 way to an int64 function
        //
        // ConvertDates
        public override void ConvertDates()
        {
            // Replaces ITimeModified with ticks parsed from the TimeModified string, so a tick
            // value set directly beforehand is lost.
            ITimeModified = LQDate.GetInt64TicksFromDateTime(TimeModified);
        }
        // Non-API public functions
        //
        // UpdatedCalc
        public string UpdatedCalc()
        {
            // Formats the stored ticks back into text through LQDate. It reflects ITimeModified,
            // not a TimeModified string changed after the last ConvertDates.
            return (LQDate.GetStringFromInt64DateTicks(ITimeModified));
        }
        // Public Variables
        public string Identifier { get; set; }
        public string Name { get; set; }
        public int IosType { get; set; }
        public string TimeModified { get; set; }
        public long ITimeModified { get; set; }
        public int IsDeleted { get; set; }
        public int SyncPending { get; set; }
    }
}
