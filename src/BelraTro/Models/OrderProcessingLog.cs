 /*
  * Defines the local record for an order processing event and lets generic code read and write its
  * columns by name. The constructor sets the table names, gives every property a default, and
  * registers each column name with a type tag through AddField. The Set and Get overrides match
  * those same names, so a new column needs an entry in the constructor and in the accessors for
  * its type. Each setter stores a matching value and then passes every call on to the base class,
  * while the getters fall back to the base for names not listed here. ConvertDates fills the tick
  * fields from the string dates.
  */
 using BelraTro.Helpers;
 using System.Linq;
 
 namespace BelraTro.Models
 {
     public class OrderProcessingLog : GenericItem
     {
         public OrderProcessingLog()
         {
             m_sTableName = "OrderProcessingLog";
             m_sAPITableName = "OrderProcessingLog";
             m_sHumanReadableName = "Order Processing Log";
             m_sHumanReadablePluralName = "Order Processing Logs";
 
             // Status holds a ProcessLogStatus value as a plain int, so a new log starts as Info
             // (0).
             Status = (int)ProcessLogStatus.ProcessLogStatusInfo;
             EventCode = "";
             EventTime = "";
             lEventTime = 0;
             Notes = "";
             Identifier = "";
             TimeModified = "";
             ITimeModified = 0;
             IsDeleted = 0;
             SyncPending = 0;
 
             AddField("Status", "int");
             AddField("EventCode", "string");
             AddField("EventTime", "string");
             // lEventTime is the tick form of EventTime and stays 0 until ConvertDates or
             // SetInt64Value sets it.
             AddField("lEventTime", "long");
             AddField("Notes", "string");
             AddField("Identifier", "string");
             AddField("TimeModified", "string");
             AddField("ITimeModified", "long");
             AddField("IsDeleted", "int");
             AddField("SyncPending", "int");
         }
 
         /// <summary>
         /// These are the integer codes kept in Status; the numbers themselves are stored, so
         /// renumbering or reordering the members changes what existing rows mean.
         /// </summary>
         public enum ProcessLogStatus
         {
             ProcessLogStatusInfo = 0,
             ProcessLogStatusWarning = 1,
             ProcessLogStatusError = 2,
             ProcessLogStatusUnknown = 3
         }
 
         #region Properties
         public int Status { get; set; }
         public string EventCode { get; set; }
         public string EventTime { get; set; }
         public long lEventTime { get; set; }
         public string Notes { get; set; }
         public string Identifier { get; set; }
         public string TimeModified { get; set; }
         public long ITimeModified { get; set; }
         public int IsDeleted { get; set; }
         public int SyncPending { get; set; }
 
         #endregion
 
         #region QuickBooks from QB to CAP13
         public override void SetDoubleValue(string sName, double dbValue)
         {
             base.SetDoubleValue(sName, dbValue);
         }
         /// <summary>
         /// Each test is a separate if rather than an else-if, and the base call runs whatever the
         /// name, so a matched value is stored both here and in the base class.
         /// </summary>
         public override void SetInt32Value(string sName, int nValue)
         {
             if (sName.CompareTo("Status") == 0) { Status = nValue; }
             if (sName.CompareTo("IsDeleted") == 0) { IsDeleted = nValue; }
             if (sName.CompareTo("SyncPending") == 0) { SyncPending = nValue; }
 
             base.SetInt32Value(sName, nValue);
         }
         public override void SetInt64Value(string sName, long lValue)
         {
             if (sName.CompareTo("ITimeModified") == 0) { ITimeModified = lValue; }
             if (sName.CompareTo("lEventTime") == 0) { lEventTime = lValue; }
             
             base.SetInt64Value(sName, lValue);
         }
         public override void SetStringValue(string sName, string sValue)
         {
             if (sName.CompareTo("EventCode") == 0) { EventCode = sValue; }
             if (sName.CompareTo("EventTime") == 0) { EventTime = sValue; }
             if (sName.CompareTo("Notes") == 0) { Notes = sValue; }
             if (sName.CompareTo("Identifier") == 0) { Identifier = sValue; }
             if (sName.CompareTo("TimeModified") == 0) { TimeModified = sValue; }
             base.SetStringValue(sName, sValue);
         }
 
         /// <summary>
         /// The names checked here must match the string fields registered in the constructor; any
         /// other name, including a misspelt one, goes to the base class rather than failing here.
         /// </summary>
         public override string GetStringValue(string sName)
         {
             if (sName.CompareTo("EventCode") == 0) { return EventCode; }
             if (sName.CompareTo("EventTime") == 0) { return EventTime; }
             if (sName.CompareTo("Notes") == 0) { return Notes; }
             if (sName.CompareTo("Identifier") == 0) { return Identifier; }
             if (sName.CompareTo("TimeModified") == 0) { return TimeModified; }
             return base.GetStringValue(sName);
         }
         public override double GetDoubleValue(string sName)
         {
             return base.GetDoubleValue(sName);
         }
         public override int GetInt32Value(string sName)
         {
             if (sName.CompareTo("Status") == 0) { return Status; }
             if (sName.CompareTo("IsDeleted") == 0) { return IsDeleted; }
             if (sName.CompareTo("SyncPending") == 0) { return SyncPending; }
             return base.GetInt32Value(sName);
         }
         public override long GetInt64Value(string sName)
         {
             if (sName.CompareTo("ITimeModified") == 0) { return ITimeModified; }
             if (sName.CompareTo("lEventTime") == 0) { return lEventTime; }
             return base.GetInt64Value(sName);
         }
 
         /// <summary>
         /// Convert some specific string to long
         /// </summary>
         public override void ConvertDates()
         {
             // Both tick fields are overwritten from their strings, so call this after the string
             // dates are set; calling it earlier leaves ticks that describe the old strings.
             ITimeModified = LQDate.GetInt64TicksFromDateTime(this.TimeModified);
             lEventTime = LQDate.GetInt64TicksFromDateTime(this.EventTime);
         }
 
         /// <summary>
         /// returns string representation of lEventTime
         /// </summary>
         /// <returns></returns>
         public string EventTimeCalc() { return LQDate.GetStringFromInt64DateTicks(this.lEventTime); }
 
         /// <summary>
         /// returns string representation of this.ITimeModified
         /// </summary>
         /// <returns></returns>
         public string UpdatedCalc() { return LQDate.GetStringFromInt64DateTicks(this.ITimeModified); }
 
         #endregion
     }
 }
