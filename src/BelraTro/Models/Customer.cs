/*
 * Holds a customer record as a GenericItem whose columns can be reached both through typed
 * properties and by name. The constructor fixes the table names, gives each column property an
 * empty or zero starting value and registers each column with a type tag. The string, Int32 and
 * Int64 setter overrides store a matching value in its property and then always forward the call
 * to the base, while the getters return on a match and otherwise defer to the base. The double
 * overrides only forward, since no column here is numeric-real. ConvertDates turns the string
 * TimeModified into ITimeModified, and UpdatedCalc formats that long value back into text.
 */
using BelraTro.Helpers;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.NetworkInformation;
using System.Numerics;

namespace BelraTro.Models
{
    /// <summary>
    /// Each column lives twice: once as a typed property and once as a name registered with
    /// AddField. The overrides below are the only link between the two, so a column missing from
    /// either side cannot be reached by name.
    /// </summary>
    public class Customer : GenericItem
    {
        public Customer()
        {
            // All four names are set to plain table and display labels. The sync table name is
            // then copied from the API name, so the two always start equal, and the copy must stay
            // below the API assignment.
            m_sTableName = "Customer";
            m_sAPITableName = "Customer";
            m_sHumanReadableName = "Customer";
            m_sHumanReadablePluralName = "Customers";
            m_sRadiusSyncTableName = m_sAPITableName;

            // Every string column starts as "" and every int or long column as 0. A new customer
            // therefore never returns null from the string getters until something stores a null
            // through a setter.
            AccountNumber = "";
            BillingAddress = "";
            BillingCity = "";
            BillingCountry = "";
            BillingLine1 = "";
            BillingLine2 = "";
            BillingLine3 = "";
            BillingLine4 = "";
            BillingLine5 = "";
            BillingState = "";
            BillingPostalCode = "";
            PreferredPaymentMethodId = "";
            Contact = "";
            Email = "";
            Fax = "";
            Identifier = "";
            IsDeleted = 0;
            Name = "";
            Notes = "";
            Phone = "";
            PriceLevelId = "";
            ShippingAddress = "";
            ShippingAggregate = "";
            ShippingCity = "";
            ShippingCountry = "";
            ShippingLine1 = "";
            ShippingLine2 = "";
            ShippingLine3 = "";
            ShippingLine4 = "";
            ShippingLine5 = "";
            ShippingPostalCode = "";
            ShippingState = "";
            TaxCodeId = "";
            TermsId = "";
            TimeModified = "";
            ITimeModified = 0;
            // IsActive, IsDeleted and SyncPending are ints registered as "int" columns, so they
            // are read and written through the Int32 accessors rather than as booleans.
            IsActive = 0;
            ParentId = "";
            TaxItemId = "";
            SalesRepId = "";
            FullName = "";
            TypeId = "";
            Company = "";
            SyncPending = 0;

            // The type tag on each name decides which accessor pair serves it. "string" goes to
            // Get/SetStringValue, "int" to the Int32 pair and "long" to the Int64 pair. No name is
            // tagged "double".
            AddField("AccountNumber", "string");
            AddField("BillingAddress", "string");
            AddField("BillingCity", "string");
            AddField("BillingCountry", "string");
            AddField("BillingLine1", "string");
            AddField("BillingLine2", "string");
            AddField("BillingLine3", "string");
            AddField("BillingLine4", "string");
            AddField("BillingLine5", "string");
            AddField("BillingState", "string");
            AddField("BillingPostalCode", "string");
            AddField("PreferredPaymentMethodId", "string");
            AddField("Contact", "string");
            AddField("Email", "string");
            AddField("Fax", "string");
            AddField("Identifier", "string");            
            AddField("IsDeleted", "int");
            AddField("Name", "string");
            AddField("Notes", "string");
            AddField("Phone", "string");
            AddField("PriceLevelId", "string");
            AddField("ShippingAddress", "string");
            AddField("ShippingAggregate", "string");
            AddField("ShippingCity", "string");
            AddField("ShippingCountry", "string");
            AddField("ShippingLine1", "string");
            AddField("ShippingLine2", "string");
            AddField("ShippingLine3", "string");
            AddField("ShippingLine4", "string");
            AddField("ShippingLine5", "string");
            AddField("ShippingPostalCode", "string");
            AddField("ShippingState", "string");
            AddField("TaxCodeId", "string");
            AddField("TermsId", "string");
            // TimeModified and ITimeModified describe the same moment in two forms. The string is
            // what the setters receive; the long is derived from it by ConvertDates.
            AddField("TimeModified", "string");
            AddField("ITimeModified", "long");            
            AddField("IsActive", "int");
            AddField("ParentId", "string");            
            AddField("TaxItemId", "string");
            AddField("SalesRepId", "string");
            AddField("FullName", "string");
            AddField("TypeId", "string");
            AddField("Company", "string");
            AddField("SyncPending", "int");
        }

        /// <summary>
        /// Customer registers no "double" column, so this override adds nothing of its own, and
        /// every call goes straight to the base.
        /// </summary>
        public override void SetDoubleValue(string sName, double dbValue)
        {
            base.SetDoubleValue(sName, dbValue);
        }

        /// <summary>
        /// The three int columns are tested with separate ifs, so every test runs, and the base
        /// still receives the call after a match. For example, SetInt32Value("IsActive", 1) sets
        /// IsActive to 1 and then forwards ("IsActive", 1).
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
            if (sName.CompareTo("IsActive") == 0)
            {
                IsActive = nValue;
            }
            base.SetInt32Value(sName, nValue);
        }

        /// <summary>
        /// Writes ITimeModified directly without touching TimeModified. After this call the long
        /// and the string can describe different times until ConvertDates runs again.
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
        /// Walks one separate if per string column, so each call makes every comparison even after
        /// a match. Because the names are distinct, at most one property is assigned. Matching uses
        /// culture- and case-sensitive CompareTo, and a null sName throws at the first test.
        /// </summary>
        public override void SetStringValue(string sName, string sValue)
        {
            // The billing columns are independent values. Setting BillingAddress does not split it
            // into BillingLine1 to BillingLine5, and setting a line does not rebuild the address.
            if (sName.CompareTo("AccountNumber") == 0)
            {
                AccountNumber = sValue;
            }
            if (sName.CompareTo("BillingAddress") == 0)
            {
                BillingAddress = sValue;
            }
            if (sName.CompareTo("BillingCity") == 0)
            {
                BillingCity = sValue;
            }
            if (sName.CompareTo("BillingCountry") == 0)
            {
                BillingCountry = sValue;
            }
            if (sName.CompareTo("BillingLine1") == 0)
            {
                BillingLine1 = sValue;
            }
            if (sName.CompareTo("BillingLine2") == 0)
            {
                BillingLine2 = sValue;
            }
            if (sName.CompareTo("BillingLine3") == 0)
            {
                BillingLine3 = sValue;
            }
            if (sName.CompareTo("BillingLine4") == 0)
            {
                BillingLine4 = sValue;
            }
            if (sName.CompareTo("BillingLine5") == 0)
            {
                BillingLine5 = sValue;
            }
            if (sName.CompareTo("BillingState") == 0)
            {
                BillingState = sValue;
            }
            if (sName.CompareTo("BillingPostalCode") == 0)
            {
                BillingPostalCode = sValue;
            }
            if (sName.CompareTo("PreferredPaymentMethodId") == 0)
            {
                PreferredPaymentMethodId = sValue;
            }
            if (sName.CompareTo("Contact") == 0)
            {
                Contact = sValue;
            }
            if (sName.CompareTo("Email") == 0)
            {
                Email = sValue;
            }
            if (sName.CompareTo("Fax") == 0)
            {
                Fax = sValue;
            }
            if (sName.CompareTo("Identifier") == 0)
            {
                Identifier = sValue;
            }            
            if (sName.CompareTo("Name") == 0)
            {
                Name = sValue;
            }
            if (sName.CompareTo("Notes") == 0)
            {
                Notes = sValue;
            }
            if (sName.CompareTo("Phone") == 0)
            {
                Phone = sValue;
            }
            if (sName.CompareTo("PriceLevelId") == 0)
            {
                PriceLevelId = sValue;
            }
            // ShippingAddress, ShippingAggregate and the ShippingLine columns are stored
            // separately. Setting any one of them leaves the others unchanged.
            if (sName.CompareTo("ShippingAddress") == 0)
            {
                ShippingAddress = sValue;
            }
            if (sName.CompareTo("ShippingAggregate") == 0)
            {
                ShippingAggregate = sValue;
            }
            if (sName.CompareTo("ShippingCity") == 0)
            {
                ShippingCity = sValue;
            }
            if (sName.CompareTo("ShippingCountry") == 0)
            {
                ShippingCountry = sValue;
            }
            if (sName.CompareTo("ShippingLine1") == 0)
            {
                ShippingLine1 = sValue;
            }
            if (sName.CompareTo("ShippingLine2") == 0)
            {
                ShippingLine2 = sValue;
            }
            if (sName.CompareTo("ShippingLine3") == 0)
            {
                ShippingLine3 = sValue;
            }
            if (sName.CompareTo("ShippingLine4") == 0)
            {
                ShippingLine4 = sValue;
            }
            if (sName.CompareTo("ShippingLine5") == 0)
            {
                ShippingLine5 = sValue;
            }
            if (sName.CompareTo("ShippingPostalCode") == 0)
            {
                ShippingPostalCode = sValue;
            }
            if (sName.CompareTo("ShippingState") == 0)
            {
                ShippingState = sValue;
            }
            if (sName.CompareTo("TaxCodeId") == 0)
            {
                TaxCodeId = sValue;
            }
            if (sName.CompareTo("TermsId") == 0)
            {
                TermsId = sValue;
            }
            // Only the string is updated here. ITimeModified keeps its old value until
            // ConvertDates is called.
            if (sName.CompareTo("TimeModified") == 0)
            {
                TimeModified = sValue;
            }            
            if (sName.CompareTo("ParentId") == 0)
            {
                ParentId = sValue;
            }            
            if (sName.CompareTo("TaxItemId") == 0)
            {
                TaxItemId = sValue;
            }            
            if (sName.CompareTo("SalesRepId") == 0)
            {
                SalesRepId = sValue;
            }
            if (sName.CompareTo("FullName") == 0)
            {
                FullName = sValue;
            }
            if (sName.CompareTo("TypeId") == 0)
            {
                TypeId = sValue;
            }
            if (sName.CompareTo("Company") == 0)
            {
                Company = sValue;
            }

            // Runs after the chain whether or not a name matched, so the base always sees every
            // string assignment made through this method.
            base.SetStringValue(sName, sValue);
        }

        /// <summary>
        /// Returns on the first matching name, so the base is never consulted for these columns.
        /// The order of the tests has no effect because each name appears once.
        /// </summary>
        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("AccountNumber") == 0)
            {
                return AccountNumber;
            }
            if (sName.CompareTo("BillingAddress") == 0)
            {
                return BillingAddress;
            }
            if (sName.CompareTo("BillingCity") == 0)
            {
                return BillingCity;
            }
            if (sName.CompareTo("BillingCountry") == 0)
            {
                return BillingCountry;
            }
            if (sName.CompareTo("BillingLine1") == 0)
            {
                return BillingLine1;
            }
            if (sName.CompareTo("BillingLine2") == 0)
            {
                return BillingLine2;
            }
            if (sName.CompareTo("BillingLine3") == 0)
            {
                return BillingLine3;
            }
            if (sName.CompareTo("BillingLine4") == 0)
            {
                return BillingLine4;
            }
            if (sName.CompareTo("BillingLine5") == 0)
            {
                return BillingLine5;
            }
            if (sName.CompareTo("BillingState") == 0)
            {
                return BillingState;
            }
            if (sName.CompareTo("BillingPostalCode") == 0)
            {
                return BillingPostalCode;
            }
            if (sName.CompareTo("PreferredPaymentMethodId") == 0)
            {
                return PreferredPaymentMethodId;
            }
            if (sName.CompareTo("Contact") == 0)
            {
                return Contact;
            }
            if (sName.CompareTo("Email") == 0)
            {
                return Email;
            }
            if (sName.CompareTo("Fax") == 0)
            {
                return Fax;
            }
            if (sName.CompareTo("Identifier") == 0)
            {
                return Identifier;
            }            
            if (sName.CompareTo("Name") == 0)
            {
                return Name;
            }
            if (sName.CompareTo("Notes") == 0)
            {
                return Notes;
            }
            if (sName.CompareTo("Phone") == 0)
            {
                return Phone;
            }
            if (sName.CompareTo("PriceLevelId") == 0)
            {
                return PriceLevelId;
            }
            if (sName.CompareTo("ShippingAddress") == 0)
            {
                return ShippingAddress;
            }
            if (sName.CompareTo("ShippingAggregate") == 0)
            {
                return ShippingAggregate;
            }
            if (sName.CompareTo("ShippingCity") == 0)
            {
                return ShippingCity;
            }
            if (sName.CompareTo("ShippingCountry") == 0)
            {
                return ShippingCountry;
            }
            if (sName.CompareTo("ShippingLine1") == 0)
            {
                return ShippingLine1;
            }
            if (sName.CompareTo("ShippingLine2") == 0)
            {
                return ShippingLine2;
            }
            if (sName.CompareTo("ShippingLine3") == 0)
            {
                return ShippingLine3;
            }
            if (sName.CompareTo("ShippingLine4") == 0)
            {
                return ShippingLine4;
            }
            if (sName.CompareTo("ShippingLine5") == 0)
            {
                return ShippingLine5;
            }
            if (sName.CompareTo("ShippingPostalCode") == 0)
            {
                return ShippingPostalCode;
            }
            if (sName.CompareTo("ShippingState") == 0)
            {
                return ShippingState;
            }
            if (sName.CompareTo("TaxCodeId") == 0)
            {
                return TaxCodeId;
            }
            if (sName.CompareTo("TermsId") == 0)
            {
                return TermsId;
            }
            // Returns the string form as stored, not a value rebuilt from ITimeModified.
            if (sName.CompareTo("TimeModified") == 0)
            {
                return TimeModified;
            }            
            if (sName.CompareTo("ParentId") == 0)
            {
                return ParentId;
            }
            if (sName.CompareTo("TaxItemId") == 0)
            {
                return TaxItemId;
            }
            if (sName.CompareTo("SalesRepId") == 0)
            {
                return SalesRepId;
            }
            if (sName.CompareTo("FullName") == 0)
            {
                return FullName;
            }
            if (sName.CompareTo("TypeId") == 0)
            {
                return TypeId;
            }
            if (sName.CompareTo("Company") == 0)
            {
                return Company;
            }

            // Any name not listed above, such as an int or long column or one not registered here,
            // falls through to the base getter.
            return base.GetStringValue(sName);
        }

        /// <summary>
        /// With no double columns of its own, the class answers every double lookup from the base.
        /// </summary>
        public override double GetDoubleValue(string sName)
        {
            return base.GetDoubleValue(sName);
        }

        /// <summary>
        /// Returns SyncPending, IsDeleted or IsActive on a match and otherwise defers to the base.
        /// For example, GetInt32Value("ITimeModified") is not matched here because that column is
        /// served by GetInt64Value.
        /// </summary>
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
            if (sName.CompareTo("IsActive") == 0)
            {
                return IsActive;
            }            
            return base.GetInt32Value(sName);
        }

        /// <summary>
        /// Returns ITimeModified as last stored by ConvertDates or SetInt64Value. It is not
        /// recomputed from TimeModified on read.
        /// </summary>
        public override long GetInt64Value(string sName)
        {
            if (sName.CompareTo("ITimeModified") == 0)
            {
                return ITimeModified;
            }            
            return base.GetInt64Value(sName);
        }

        /// <summary>
        /// Overwrites ITimeModified from TimeModified through LQDate. Call it after TimeModified
        /// has its final value, because a later string change is not reflected here until the next
        /// call.
        /// </summary>
        public override void ConvertDates()
        {
            ITimeModified = LQDate.GetInt64TicksFromDateTime(TimeModified);
        }

        /// <summary>
        /// Builds its text from ITimeModified, not from TimeModified. The result follows the last
        /// ConvertDates or SetInt64Value, not a string set since.
        /// </summary>
        public string UpdatedCalc() {            
            return LQDate.GetStringFromInt64DateTicks(ITimeModified);
        }

        /// <summary>
        /// These auto-properties are the storage behind the named accessors. Nothing in this class
        /// checks their values.
        /// </summary>
        public string AccountNumber { get; set; }
        public string BillingAddress { get; set; }
        public string BillingCity { get; set; }
        public string BillingCountry { get; set; }
        public string BillingLine1 { get; set; }
        public string BillingLine2 { get; set; }
        public string BillingLine3 { get; set; }
        public string BillingLine4 { get; set; }
        public string BillingLine5 { get; set; }
        public string BillingState { get; set; }
        public string BillingPostalCode { get; set; }        
        public string PreferredPaymentMethodId { get; set; }
        public string Contact { get; set; }
        public string Email { get; set; }
        public string Fax { get; set; }
        public string Identifier { get; set; }
        public int IsDeleted { get; set; }
        public string Name { get; set; }
        public string Notes { get; set; }
        public string Phone { get; set; }
        public string PriceLevelId { get; set; }
        public string ShippingAddress { get; set; }
        public string ShippingAggregate { get; set; }
        public string ShippingCity { get; set; }
        public string ShippingCountry { get; set; }
        public string ShippingLine1 { get; set; }
        public string ShippingLine2 { get; set; }
        public string ShippingLine3 { get; set; }
        public string ShippingLine4 { get; set; }
        public string ShippingLine5 { get; set; }
        public string ShippingPostalCode { get; set; }
        public string ShippingState { get; set; }
        public string TaxCodeId { get; set; }
        public string TermsId { get; set; }
        public string TimeModified { get; set; }
        public long ITimeModified { get; set; }        
        public int IsActive { get; set; }
        public string ParentId { get; set; }
        /// <summary>
        /// TimeCreated has no AddField entry and no case in any accessor, and the constructor does
        /// not assign it. It stays at default(DateTime) unless set directly and cannot be reached
        /// by name.
        /// </summary>
        public DateTime TimeCreated { get; set; }        
        public string TaxItemId { get; set; }
        public string SalesRepId { get; set; }
        public string FullName { get; set; }
        public string TypeId { get; set; }
        public string Company { get; set; }
        /// <summary>
        /// Read and written by name through the Int32 accessors as "SyncPending". It starts at 0.
        /// </summary>
        public int SyncPending{ get; set; }
    }
}
