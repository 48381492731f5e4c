/*
 * Holds a link between an invoice and an image name, with an acknowledgement number and
 * identifier, behind named-field access. The constructor names the tables, sets defaults and
 * registers eight fields. Typed setters store into the matching property and then always forward
 * to the base, while getters answer from the properties before the base. ConvertDates and
 * UpdatedCalc convert the modification time between string and tick forms.
 */
using System;
using Microsoft.AspNetCore.Mvc.ViewFeatures;

namespace BelraTro.Models
{
    public class DeliveryAcknowledgementLink : GenericItem
    {
        public string InvoiceId { get; set; }
        /// <summary>
        /// Stored as a plain string; nothing here checks that it names an existing image.
        /// </summary>
        public string ImageName { get; set; }
        public string AckNumber { get; set; }
        public string Identifier { get; set; }
        public int SyncPending { get; set; }
        public int IsDeleted { get; set; }
        public string TimeModified { get; set; }
        public long ITimeModified { get; set; }

        public DeliveryAcknowledgementLink()
        {
            m_sTableName = "DeliveryAcknowledgementLink";
            m_sAPITableName = "DeliveryAcknowledgementLink";
            m_sHumanReadableName = "Delivery Acknowledgement Link";
            m_sHumanReadablePluralName = "Delivery Acknowledgement Links";
            // Copies the API name, so it must stay after the m_sAPITableName assignment.
            m_sRadiusSyncTableName = m_sAPITableName;
            // Every property gets a default here, so the getters return "" or 0 on a fresh link
            // rather than null.
            InvoiceId = "";
            ImageName = "";
            AckNumber = "";
            Identifier = "";
            SyncPending = 0;
            TimeModified = "";
            ITimeModified = 0;
            IsDeleted = 0;

            AddField("InvoiceId", "string");
            AddField("ImageName", "string");
            AddField("Identifier", "string");
            AddField("AckNumber", "string");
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
        /// Example: ("SyncPending", 1) sets SyncPending to 1, the IsDeleted branch is skipped, and
        /// base.SetInt32Value still runs with the same pair.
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
        /// Each of the five registered string names has a branch, so it is stored locally before
        /// the base call. For example, ("ImageName", "a.png") sets ImageName and then
        /// base.SetStringValue runs.
        /// </summary>
        public override void SetStringValue(string sName, string sValue)
        {
            if (sName.CompareTo("InvoiceId") == 0)
            {
                try { InvoiceId = sValue; }
                catch (Exception) { }
            }
            if (sName.CompareTo("AckNumber") == 0)
            {
                try { AckNumber = sValue; }
                catch (Exception) { }
            }
            if (sName.CompareTo("ImageName") == 0)
            {
                try { ImageName = sValue; }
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
            base.SetStringValue(sName, sValue);
        }
        /// <summary>
        /// The five string names are answered here; every other name falls through to the base.
        /// </summary>
        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("InvoiceId") == 0)
                return InvoiceId;
            if (sName.CompareTo("AckNumber") == 0)
                return AckNumber;
            if (sName.CompareTo("ImageName") == 0)
                return ImageName;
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
        /// TimeModified is set, or ITimeModified reflects the older string.
        /// </summary>
        public override void ConvertDates()
        {
            ITimeModified = BelraTro.Helpers.LQDate.GetInt64TicksFromDateTime(TimeModified);
        }

        /// <summary>
        /// Reverse of ConvertDates; it reads ITimeModified and changes nothing.
        /// </summary>
        public string UpdatedCalc()
        {
            return BelraTro.Helpers.LQDate.GetStringFromInt64DateTicks(ITimeModified);
        }
    }
}
