/*
 * Keeps a document record attached to a stop, with its number, type and content as strings, behind
 * named-field access. The constructor names the storage and API tables, sets defaults and
 * registers nine fields. Each typed setter writes the matching property and always forwards to the
 * base, and each getter answers from the properties before the base. ConvertDates and UpdatedCalc
 * move the modification time between string and tick form. DeleviredDocumentServer is a separate
 * property holder with ID and the synced fields, without SyncPending or ITimeModified, and nothing
 * here converts between the two.
 */
using System;
using Microsoft.AspNetCore.Mvc.ViewFeatures;

namespace BelraTro.Models
{
    public class DeliverdDocument : GenericItem
    {
        public string StopId { get; set; }
        public string DocumentNumber { get; set; }
        public string DocumentType { get; set; }
        /// <summary>
        /// Holds the content as a string that is stored and returned exactly as set, with no
        /// encoding or size check here.
        /// </summary>
        public string Document { get; set; }
        public string Identifier { get; set; }
        public int SyncPending { get; set; }
        public int IsDeleted { get; set; }
        public string TimeModified { get; set; }
        public long ITimeModified { get; set; }

        public DeliverdDocument()
        {
            // The storage and API names are these literals and differ from the class name, so code
            // that finds this record's table must use them, not the class name.
            m_sTableName = "DeleviredDocument";
            m_sAPITableName = "DeleviredDocument";
            m_sHumanReadableName = "Delevired Document";
            m_sHumanReadablePluralName = "Delevired Documents";
            // Copies the API name just set, so it must stay after that line.
            m_sRadiusSyncTableName = m_sAPITableName;
            StopId = "";
            DocumentNumber = "";
            DocumentType = "";
            Document = "";
            Identifier = "";
            SyncPending = 0;
            TimeModified = "";
            ITimeModified = 0;
            IsDeleted = 0;

            AddField("StopId", "string");
            AddField("DocumentNumber", "string");
            AddField("DocumentType", "string");
            AddField("Document", "string");
            AddField("Identifier", "string");
            AddField("SyncPending", "int");
            AddField("TimeModified", "string");
            AddField("ITimeModified", "long");
            AddField("IsDeleted", "int");
        }
        public override void SetDoubleValue(string sName, double dbValue)
        {
            base.SetDoubleValue(sName, dbValue);
        }

        /// <summary>
        /// Example: ("SyncPending", 1) sets SyncPending, skips the IsDeleted branch, and then
        /// base.SetInt32Value("SyncPending", 1) still runs.
        /// </summary>
        public override void SetInt32Value(string sName, int nValue)
        {
            if (sName.CompareTo("SyncPending") == 0)
            {
                try { SyncPending = nValue; }
                catch (Exception) { }
            }
            if (sName.CompareTo("IsDeleted") == 0)
            {
                try { IsDeleted = nValue; }
                catch (Exception) { }
            }

            base.SetInt32Value(sName, nValue);
        }

        public override void SetInt64Value(string sName, long lValue)
        {
            if (sName.CompareTo("ITimeModified") == 0)
            {
                try { ITimeModified = lValue; }
                catch (Exception) { }
            }
            base.SetInt64Value(sName, lValue);
        }

        /// <summary>
        /// Document and DocumentNumber are separate branches. A CompareTo result of 0 means the
        /// whole strings are equal, so "Document" matches only the exact name, not "DocumentNumber"
        /// or any other name that starts with it.
        /// </summary>
        public override void SetStringValue(string sName, string sValue)
        {
            if (sName.CompareTo("StopId") == 0)
            {
                try { StopId = sValue; }
                catch (Exception) { }
            }
            if (sName.CompareTo("DocumentNumber") == 0)
            {
                try { DocumentNumber = sValue; }
                catch (Exception) { }
            }
            if (sName.CompareTo("DocumentType") == 0)
            {
                try { DocumentType = sValue; }
                catch (Exception) { }
            }
            if (sName.CompareTo("Document") == 0)
            {
                try { Document = sValue; }
                catch (Exception) { }
            }
            if (sName.CompareTo("Identifier") == 0)
            {
                try { Identifier = sValue; }
                catch (Exception) { }
            }
            if (sName.CompareTo("TimeModified") == 0)
            {
                try { TimeModified = sValue; }
                catch (Exception) { }
            }
            // Forwards every call, matched or not.
            base.SetStringValue(sName, sValue);
        }
        /// <summary>
        /// Returns the property for the six string names; anything else, including a name in
        /// different case, is answered by the base.
        /// </summary>
        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("StopId") == 0)
                return StopId;
            if (sName.CompareTo("DocumentNumber") == 0)
                return DocumentNumber;
            if (sName.CompareTo("DocumentType") == 0)
                return DocumentType;
            if (sName.CompareTo("Document") == 0)
                return Document;
            if (sName.CompareTo("Identifier") == 0)
                return Identifier;
            if (sName.CompareTo("TimeModified") == 0)
                return TimeModified;
            return base.GetStringValue(sName);
        }
        public override double GetDoubleValue(string sName)
        {
            return base.GetDoubleValue(sName);
        }

        public override int GetInt32Value(string sName)
        {
            if (sName.CompareTo("SyncPending") == 0)
                return SyncPending;
            if (sName.CompareTo("IsDeleted") == 0)
                return IsDeleted;
            return base.GetInt32Value(sName);
        }
        public override long GetInt64Value(string sName)
        {
            if (sName.CompareTo("ITimeModified") == 0)
                return ITimeModified;
            return base.GetInt64Value(sName);
        }
        /// <summary>
        /// Fully qualified because this file has no using for the helpers namespace; run it after
        /// TimeModified is set so the ticks follow it.
        /// </summary>
        public override void ConvertDates()
        {
            ITimeModified = BelraTro.Helpers.LQDate.GetInt64TicksFromDateTime(TimeModified);
        }

        /// <summary>
        /// Reverse of ConvertDates, reading ITimeModified without changing it.
        /// </summary>
        public string UpdatedCalc()
        {
            return BelraTro.Helpers.LQDate.GetStringFromInt64DateTicks(ITimeModified);
        }
    }
    /// <summary>
    /// Server shape with ID, the record's string fields and IsDeleted; all start non-null, so an
    /// unfilled instance carries empty strings and 0.
    /// </summary>
    public class DeleviredDocumentServer
    {
        public string ID { get; set; }
        public string StopId { get; set; }
        public string DocumentNumber { get; set; }
        public string DocumentType { get; set; }
        public string Document { get; set; }
        public string Identifier { get; set; }
        public string TimeModified { get; set; }

        public int IsDeleted { get; set; }

        public DeleviredDocumentServer()
        {
            ID = "";
            StopId = "";
            DocumentNumber = "";
            DocumentType = "";
            Document = "";
            Identifier = "";
            TimeModified = "";
            IsDeleted = 0;
        }
    }
}
