/*
 * Defines the local payment method record, exposes its columns to generic code by name, and checks
 * incoming methods against the stored ones. The constructor registers each column with AddField.
 * The Set and Get overrides match the same names and store or return the property; they hand all
 * other names, and every set call, to the base class. ConvertDates turns TimeModified into ticks
 * and UpdatedCalc turns them back into a string. CheckNoDuplicates reads the stored list from
 * MainDefinitions.PaymentMethodDB and splits a batch into matches and new rows.
 */
using BelraTro.Helpers;
using System.Collections.Generic;
using System.Linq;
namespace BelraTro.Models
{
    public class PaymentMethod : GenericItem
    {
        public PaymentMethod()
        {
            m_sTableName = "PaymentMethod";
            m_sAPITableName = "PaymentMethod";
            m_sHumanReadableName = "Payment Method";
            m_sHumanReadablePluralName = "Payment Methods";
            // This is copied from the API table name just set, so the two stay equal unless one is
            // changed after this line.
            m_sRadiusSyncTableName = m_sAPITableName;

            Identifier = "";
            Name = "";
            DisplaySequence = 0;
            CertifiedFunds = 0;
            NotationRequired = 0;
            NotationName = "";
            NotationFormat = "";
            TimeModified = "";
            ITimeModified = 0;
            IsDeleted = 0;
            SyncPending = 0;

            AddField("Identifier", "string");
            AddField("Name", "string");
            AddField("DisplaySequence", "int");
            AddField("CertifiedFunds", "int");
            AddField("NotationRequired", "int");
            AddField("NotationName", "string");
            AddField("NotationFormat", "string");
            AddField("TimeModified", "string");
            AddField("ITimeModified", "long");
            AddField("IsDeleted", "int");
            AddField("SyncPending", "int");
        }

        #region Properties
        public string Identifier { get; set; }
        public string Name { get; set; }
        public int DisplaySequence { get; set; }
        public int CertifiedFunds { get; set; }
        public int NotationRequired { get; set; }
        public string NotationName { get; set; }
        public string NotationFormat { get; set; }
        public string TimeModified { get; set; }
        public long ITimeModified { get; set; }
        public int SyncPending { get; set; }
        public int IsDeleted { get; set; }
        #endregion

        #region QuickBooks from QB to CAP13
        public override void SetDoubleValue(string sName, double dbValue) { base.SetDoubleValue(sName, dbValue); }
        /// <summary>
        /// Every matching property is set and the call then always reaches the base class; a name
        /// that matches nothing here is still passed on.
        /// </summary>
        public override void SetInt32Value(string sName, int nValue)
        {
            if (sName.CompareTo("DisplaySequence") == 0) { DisplaySequence = nValue; }
            if (sName.CompareTo("CertifiedFunds") == 0) { CertifiedFunds = nValue; }
            if (sName.CompareTo("NotationRequired") == 0) { NotationRequired = nValue; }
            if (sName.CompareTo("IsDeleted") == 0) { IsDeleted = nValue; }
            if (sName.CompareTo("SyncPending") == 0) { SyncPending = nValue; }

            base.SetInt32Value(sName, nValue);
        }
        public override void SetInt64Value(string sName, long lValue)
        {
            if (sName.CompareTo("ITimeModified") == 0) { ITimeModified = lValue; }

            base.SetInt64Value(sName, lValue);
        }
        public override void SetStringValue(string sName, string sValue) 
        {
            if (sName.CompareTo("Identifier") == 0) { Identifier = sValue; }
            if (sName.CompareTo("Name") == 0) { Name = sValue; }
            if (sName.CompareTo("NotationName") == 0) { NotationName = sValue; }
            if (sName.CompareTo("NotationFormat") == 0) { NotationFormat = sValue; }
            if (sName.CompareTo("TimeModified") == 0) { TimeModified = sValue; }
            base.SetStringValue(sName, sValue);
        }

        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("Identifier") == 0) { return Identifier; }
            if (sName.CompareTo("Name") == 0) { return Name; }
            if (sName.CompareTo("NotationName") == 0) { return NotationName; }
            if (sName.CompareTo("NotationFormat") == 0) { return NotationFormat; }
            if (sName.CompareTo("TimeModified") == 0) { return TimeModified; }
            return base.GetStringValue(sName);
        }
        public override double GetDoubleValue(string sName) { return base.GetDoubleValue(sName); }
        public override int GetInt32Value(string sName)
        {
            if (sName.CompareTo("DisplaySequence") == 0) { return DisplaySequence; }
            if (sName.CompareTo("CertifiedFunds") == 0) { return CertifiedFunds; }
            if (sName.CompareTo("NotationRequired") == 0) { return NotationRequired; }
            if (sName.CompareTo("IsDeleted") == 0) { return IsDeleted; }
            if (sName.CompareTo("SyncPending") == 0) { return SyncPending; }
            return base.GetInt32Value(sName);
        }
        public override long GetInt64Value(string sName)
        {
            if (sName.CompareTo("ITimeModified") == 0) { return ITimeModified; }
            return base.GetInt64Value(sName);
        }

        /// <summary>
        /// Convert some specific string to long
        /// </summary>
        public override void ConvertDates()
        {
            // Overwrites ITimeModified from TimeModified, so run it after TimeModified holds the
            // value to be converted.
            ITimeModified = LQDate.GetInt64TicksFromDateTime(this.TimeModified);
        }

        /// <summary>
        /// returns string representation of this.ITimeModified
        /// </summary>
        /// <returns></returns>
        public string UpdatedCalc() { return LQDate.GetStringFromInt64DateTicks(this.ITimeModified); }
        #endregion

        /// <summary>
        /// Split incoming values into those matching stored ones (same ID, Identifier or Name) and those to insert
        /// </summary>
        /// <param name="typesList">list of incoming values to check</param>
        /// <param name="typesListInsert">receives the values that match no stored one</param>
        /// <returns>values that match a stored one</returns>
        public static List<PaymentMethod> CheckNoDuplicates(List<PaymentMethod> typesList, ref List<PaymentMethod> typesListInsert)
        {
            List<PaymentMethod> ret = new List<PaymentMethod>();
            // Reads the stored payment methods once; the whole batch is compared against this one
            // list.
            List<PaymentMethod> paymentMethods = (List<PaymentMethod>)MainDefinitions.PaymentMethodDB.GetItems();

            // With no list to receive new rows, nothing is split: the result is empty and
            // typesList is not examined.
            if (typesListInsert == null) return new List<PaymentMethod>();

            // Items are compared only with stored rows, not with each other, so two new items with
            // the same Name both go to typesListInsert.
            foreach (var dropDown in typesList)
            {
                bool result = false;
                foreach (var method in paymentMethods)
                {
                    // A hit on any one of ID, Identifier or Name marks a match. String Equals is
                    // ordinal and case-sensitive, so "Cash" and "cash" do not match. The loop
                    // keeps scanning after a hit, which does not change the result.
                    if (dropDown.ID.Equals(method.ID)) result = true;
                    if (dropDown.Identifier.Equals(method.Identifier)) result = true;
                    if (dropDown.Name.Equals(method.Name)) result = true;
                }
                // Example: stored {ID "1", Identifier "A", Name "Cash"}. Incoming {"9", "B",
                // "Cash"} matches by Name and is returned, while {"9", "B", "Check"} is appended
                // to typesListInsert after anything the caller already put there.
                if (result)
                    ret.Add(dropDown);
                else
                    typesListInsert.Add(dropDown);
            }
            // The returned matches are the incoming objects, not the stored ones they matched.
            return ret;
        }
    }
}
