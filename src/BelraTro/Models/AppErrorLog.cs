/*
 * Holds one logged application error for the local AppErrorLog table and an API table of the same
 * name. Only SyncPending and IsDeleted are registered with AddField and served by the name-keyed
 * Int32 accessors; the text properties are read and written directly. ConvertDates fills the tick
 * fields from the Inserted and TimeModified text, and UpdatedCalc turns the inserted ticks back
 * into text.
 */
using BelraTro.Helpers;
using SQLite;
using System;


namespace BelraTro.Models
{
        public class AppErrorLog : GenericItem
        {
                /// <summary>
                /// The constructor sets only the names and two columns, so every string property
                /// starts null and every number starts at zero.
                /// </summary>
                public AppErrorLog()
                {
                        m_sTableName = "AppErrorLog";
                        m_sAPITableName = "AppErrorLog";
                        m_sHumanReadableName = "AppErrorLog";
                        m_sHumanReadablePluralName = "AppErrorLogs";



                        AddField("SyncPending", "int");
                        AddField("IsDeleted", "int");
                }

                public override void SetInt32Value(string sName, int nValue)
                {                        
                        if (sName.CompareTo("SyncPending") == 0)
                                SyncPending = nValue;
                        if (sName.CompareTo("IsDeleted") == 0)
                                IsDeleted = nValue;
                        base.SetInt32Value(sName, nValue);
                }


                public override int GetInt32Value(string sName)
                {
                        if (sName.CompareTo("SyncPending") == 0)
                                return SyncPending;
                        if (sName.CompareTo("IsDeleted") == 0)
                                return IsDeleted;
                        return base.GetInt32Value(sName);
                }

                public string StackTrack { get; set; }
                public string ExceptionMessage { get; set; }
                public string MethordName { get; set; }
                public string ViewName { get; set; }
                public string TerritoryId { get; set; }
                public string UserId { get; set; }
                public string Inserted { get; set; }
                public string TimeModified { get; set; }


                public int SyncPending { get; set; }
                public long lInserted { get; set; }
                public long ITimeModified { get; set; }
                public int IsDeleted { get; set; }
                 



                /// <summary>
                /// Both tick fields are recomputed on each call from the current text values.
                /// </summary>
                public override void ConvertDates()
                {
                        lInserted = LQDate.GetInt64TicksFromDateTime(Inserted);
                        ITimeModified = LQDate.GetInt64TicksFromDateTime(TimeModified);
                }


                /// <summary>
                /// Formats lInserted rather than ITimeModified, so it gives the insert time. The
                /// value is meaningful only after ConvertDates has filled lInserted; before that
                /// lInserted is zero.
                /// </summary>
                public string UpdatedCalc()
                {
                        return LQDate.GetStringFromInt64DateTicks(lInserted);
                }

        }
}

namespace BelraTro.Models
{
    /// <summary>
    /// Server-side shape of an error entry: the constructor empties every string and zeroes
    /// IsDeleted, and the class carries an ID but no SyncPending or tick fields.
    /// </summary>
    public class AppErrorLogsServer
    {
        public AppErrorLogsServer()
        {
            StackTrack = "";
            ExceptionMessage = "";
            MethordName = "";
            ViewName = "";
            TerritoryId = "";
            UserId = "";
            ID = "";
            Inserted = "";
            TimeModified = "";

            IsDeleted = 0;

        }
        public string StackTrack { get; set; }
        public string ExceptionMessage { get; set; }
        public string MethordName { get; set; }
        public string ViewName { get; set; }
        public string TerritoryId { get; set; }
        public string UserId { get; set; }
        public string ID { get; set; }
        public string Inserted { get; set; }
        public string TimeModified { get; set; }
        public int IsDeleted { get; set; }
    }
}
