/*
 * Models a scheduled call entry that holds the rotation week, rotation day and route sequence for
 * a SalesCallId. It follows the same GenericItem pattern as the other models: the constructor sets
 * the table names, defaults and column registrations, and the typed accessors map names to
 * properties before forwarding to the base class. ConvertDates and UpdatedCalc move TimeModified
 * to and from its tick value. ScheduledCallServer is the plain shape of the entry, without the
 * sync flag or tick column.
 */
using System;
using BelraTro.Helpers;

namespace BelraTro.Models
{
    public class ScheduledCall : GenericItem
    {
        public ScheduledCall()
        {

            m_sTableName = "ScheduledCall";
            m_sAPITableName = "ScheduledCall";
            m_sHumanReadableName = "Scheduled Call";
            m_sHumanReadablePluralName = "Scheduled Calls";
            // The sync table name copies the API name, so this line must stay after
            // m_sAPITableName is assigned.
            m_sRadiusSyncTableName = m_sAPITableName;
            SalesCallId = "";
            // The rotation and sequence values start at 0. No range is checked anywhere in this
            // class, so any int passed to SetInt32Value is stored as given.
            RotationWeek = 0;
            RotationDay = 0;
            RouteSequence = 0;
            Identifier = "";
            SyncPending = 0;
            TimeModified = "";
            ITimeModified = 0L;
            IsDeleted = 0;
            // Nine columns are registered and none of them is a double, so the double accessors
            // only forward to the base class.
            AddField("SalesCallId", "string");
            AddField("RotationWeek", "int");
            AddField("RotationDay", "int");
            AddField("RouteSequence", "int");
            AddField("Identifier", "string");
            AddField("SyncPending", "int");
            AddField("TimeModified", "string");
            AddField("ITimeModified", "long");
            AddField("IsDeleted", "int");
        }

        /// <summary>
        /// No double column exists here, so the value goes straight to the base class.
        /// </summary>
        public override void SetDoubleValue(string sName, double dbValue)
        {

            base.SetDoubleValue(sName, dbValue);
        }
        /// <summary>
        /// The five int columns are each checked on their own, and the pair is then always passed
        /// to base.SetInt32Value. For example, ("RouteSequence", 3) sets RouteSequence to 3 and
        /// also reaches the base class.
        /// </summary>
        public override void SetInt32Value(string sName, int nValue)
        {
            if (sName.CompareTo("RotationWeek") == 0)
            {
                RotationWeek = nValue;
            }
            if (sName.CompareTo("RotationDay") == 0)
            {
                RotationDay = nValue;
            }
            if (sName.CompareTo("RouteSequence") == 0)
            {
                RouteSequence = nValue;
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
        public override void SetInt64Value(string sName, long lValue)
        {
            if (sName.CompareTo("ITimeModified") == 0)
            {
                ITimeModified = lValue;
            }
            base.SetInt64Value(sName, lValue);
        }
        /// <summary>
        /// A null sName throws on the first CompareTo. A null sValue is stored as given.
        /// </summary>
        public override void SetStringValue(string sName, string sValue)
        {

            if (sName.CompareTo("SalesCallId") == 0)
            {
                SalesCallId = sValue;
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
        /// Returns at the first match; any other name falls through to base.GetStringValue.
        /// </summary>
        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("SalesCallId") == 0)
            {
                return SalesCallId;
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
        /// <summary>
        /// Serves the same five names as SetInt32Value, so the two lists have to be kept in step.
        /// </summary>
        public override int GetInt32Value(string sName)
        {
            if (sName.CompareTo("RotationWeek") == 0)
            {
                return RotationWeek;
            }
            if (sName.CompareTo("RotationDay") == 0)
            {
                return RotationDay;
            }
            if (sName.CompareTo("RouteSequence") == 0)
            {
                return RouteSequence;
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
        public override long GetInt64Value(string sName)
        {
            if (sName.CompareTo("ITimeModified") == 0)
            {
                return ITimeModified;
            }
            return base.GetInt64Value(sName);
        }

        /// <summary>
        /// Must run after TimeModified is set. It overwrites any ITimeModified value written
        /// through SetInt64Value.
        /// </summary>
        public override void ConvertDates()
        {
            ITimeModified = LQDate.GetInt64TicksFromDateTime(TimeModified);
        }


        /// <summary>
        /// Formats ITimeModified back into a string through LQDate and leaves TimeModified
        /// unchanged.
        /// </summary>
        public string UpdatedCalc()
        {
            return LQDate.GetStringFromInt64DateTicks(ITimeModified);
        }

        public string SalesCallId { get; set; }
        public int RotationWeek { get; set; }
        public int RotationDay { get; set; }
        public int RouteSequence { get; set; }
        public string Identifier { get; set; }
        public int SyncPending { get; set; }
        public string TimeModified { get; set; }
        public long ITimeModified { get; set; }
        public int IsDeleted { get; set; }
    }

    /// <summary>
    /// Has no GenericItem base and no SyncPending or ITimeModified, so the modification time exists
    /// here only as the TimeModified string.
    /// </summary>
    public class ScheduledCallServer
    {

        public ScheduledCallServer() {
             ID= "";
             SalesCallId= "";
             RotationWeek= 0;
             RotationDay= 0;
             RouteSequence= 0;
             Identifier= "";
           TimeModified = "";
            IsDeleted = 0;
    }

        public string ID
        {
            get;
            set;
        }
        public string SalesCallId
        {
            get;
            set;
        }
        public int RotationWeek
        {
            get;
            set;
        }
        public int RotationDay
        {
            get;
            set;
        }
        public int RouteSequence
        {
            get;
            set;
        }
        public string Identifier
        {
            get;
            set;
        }
        public string TimeModified
        {
            get;
            set;
        }
        public int IsDeleted
        {
            get;
            set;
        }
    }
}
