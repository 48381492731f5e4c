/*
 * Represents a customer's shipping address as a named-field record and converts it into a flat
 * server shape. The constructor names the tables and registers seventeen fields. The typed
 * Set*Value methods match a name against each field, store the value in the property, and then
 * always hand it on to the base class. The Get*Value methods answer from the properties before
 * falling back to the base. ConvertDates derives ITimeModified from the TimeModified string,
 * UpdatedCalc reverses that, and CustomerShippingAddressServer either starts empty or copies a
 * CustomerShippingAddress field by field, holding DefaultShipTo and IsDeleted as nullable ints.
 */
using System;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using BelraTro.Helpers;

namespace BelraTro.Models
{
    public class CustomerShippingAddress : GenericItem
    {
        public string City { get; set; }

        public string Country { get; set; }

        public string Addr2 { get; set; }

        public string Addr3 { get; set; }

        public string Addr1 { get; set; }

        public string PostalCode { get; set; }

        public string State { get; set; }

        public string Addr4 { get; set; }

        public string Addr5 { get; set; }

        public string Note { get; set; }

        public string CustomerId { get; set; }

        /// <summary>
        /// Registered as an int, so it is read and written by the Int32 accessors below, not the
        /// string ones.
        /// </summary>
        public int DefaultShipTo { get; set; }
        public string County { get; set; }
        public int IsDeleted { get; set; }
        public int SyncPending { get; set; }
        /// <summary>
        /// Tick form of TimeModified, filled by ConvertDates or SetInt64Value; the constructor
        /// never assigns it, so it keeps the type default 0 until then.
        /// </summary>
        public long ITimeModified { get; set; }
        public string TimeModified { get; set; }

        public CustomerShippingAddress()
        {
            m_sTableName = "CustomerShippingAddress";
            m_sAPITableName = "CustomerShippingAddress";
            m_sHumanReadableName = "CustomerShippingAddress";
            m_sHumanReadablePluralName = "CustomerShippingAddress";
            // Copies the API name, so it has to come after the m_sAPITableName assignment to pick
            // up this class's value.
            m_sRadiusSyncTableName = m_sAPITableName;
            // Each name registered here must be spelled exactly as in the matching accessor
            // branch, because matching there is a case-sensitive string comparison.
            AddField("City", "string");
            AddField("Country", "string");
            AddField("Addr2", "string");
            AddField("Addr3", "string");
            AddField("Addr4", "string");
            AddField("Addr5", "string");
            AddField("Addr1", "string");
            AddField("PostalCode", "string");
            AddField("State", "string");
            AddField("Note", "string");
            AddField("CustomerId", "string");
            AddField("DefaultShipTo", "int");
            AddField("County", "string");
            AddField("TimeModified", "string");
            AddField("SyncPending", "int");
            AddField("IsDeleted", "int");
            AddField("ITimeModified", "long");


            // Defaults are set after registration; strings start empty, so the getters do not
            // return null for a fresh address.
            City = "";
            Country = "";
            Addr2 = "";
            Addr3 = "";
            Addr4 = "";
            Addr5 = "";
            Addr1 = "";
            PostalCode = "";
            State = "";
            Note = "";
            CustomerId = "";
            DefaultShipTo = 0;
            County = "";
            TimeModified = "";
            SyncPending = 0;
            IsDeleted = 0;
        }
        /// <summary>
        /// Has no double fields of its own and only forwards to the base.
        /// </summary>
        public override void SetDoubleValue(string sName, double dbValue)
        {
            base.SetDoubleValue(sName, dbValue);
        }

        /// <summary>
        /// Each if is checked on its own rather than as else-if; the names are distinct, so at most
        /// one matches. Example: ("DefaultShipTo", 1) sets DefaultShipTo to 1, skips the other two
        /// branches, and the base still receives the pair.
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
            if (sName.CompareTo("DefaultShipTo") == 0)
            {
                try { DefaultShipTo = nValue; }
                catch (Exception) { }
            }


            // Reached for every name, matched or not.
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
        /// Has a branch for each of the thirteen string fields registered in the constructor,
        /// TimeModified included; a name in different case, such as "city", matches none and only
        /// reaches the base.
        /// </summary>
        public override void SetStringValue(string sName, string sValue)
        {
            if (sName.CompareTo("City") == 0)
            {
                try { City = sValue; }
                catch (Exception) { }
            }
            if (sName.CompareTo("Country") == 0)
            {
                try { Country = sValue; }
                catch (Exception) { }
            }
            if (sName.CompareTo("Addr2") == 0)
            {
                try { Addr2 = sValue; }
                catch (Exception) { }
            }
            if (sName.CompareTo("Addr3") == 0)
            {
                try { Addr3 = sValue; }
                catch (Exception) { }
            }
            if (sName.CompareTo("Addr4") == 0)
            {
                try { Addr4 = sValue; }
                catch (Exception) { }
            }
            if (sName.CompareTo("Addr5") == 0)
            {
                try { Addr5 = sValue; }
                catch (Exception) { }
            }
            if (sName.CompareTo("Addr1") == 0)
            {
                try { Addr1 = sValue; }
                catch (Exception) { }
            }
            if (sName.CompareTo("PostalCode") == 0)
            {
                try { PostalCode = sValue; }
                catch (Exception) { }
            }
            if (sName.CompareTo("State") == 0)
            {
                try { State = sValue; }
                catch (Exception) { }
            }
            if (sName.CompareTo("Note") == 0)
            {
                try { Note = sValue; }
                catch (Exception) { }
            }
            if (sName.CompareTo("CustomerId") == 0)
            {
                try { CustomerId = sValue; }
                catch (Exception) { }
            }
            if (sName.CompareTo("County") == 0)
            {
                try { County = sValue; }
                catch (Exception) { }
            }

            // Setting TimeModified here does not update ITimeModified; call ConvertDates
            // afterwards for the tick form to follow.
            if (sName.CompareTo("TimeModified") == 0)
            {
                try { TimeModified = sValue; }
                catch (Exception) { }
            }

            base.SetStringValue(sName, sValue);
        }
        /// <summary>
        /// Answers from the properties first, so a name handled here never reaches
        /// base.GetStringValue; unknown names fall through to it.
        /// </summary>
        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("City") == 0)
                return City;
            if (sName.CompareTo("Country") == 0)
                return Country;
            if (sName.CompareTo("Addr2") == 0)
                return Addr2;
            if (sName.CompareTo("Addr3") == 0)
                return Addr3;
            if (sName.CompareTo("Addr4") == 0)
                return Addr4;
            if (sName.CompareTo("Addr5") == 0)
                return Addr5;
            if (sName.CompareTo("Addr1") == 0)
                return Addr1;
            if (sName.CompareTo("PostalCode") == 0)
                return PostalCode;
            if (sName.CompareTo("State") == 0)
                return State;
            if (sName.CompareTo("Note") == 0)
                return Note;
            if (sName.CompareTo("CustomerId") == 0)
                return CustomerId;
            if (sName.CompareTo("County") == 0)
                return County;
            if (sName.CompareTo("TimeModified") == 0)
                return TimeModified;

            return base.GetStringValue(sName);
        }
        public override double GetDoubleValue(string sName)
        {
            return base.GetDoubleValue(sName);
        }

        /// <summary>
        /// DefaultShipTo is read here as an int, matching its "int" registration.
        /// </summary>
        public override int GetInt32Value(string sName)
        {
            if (sName.CompareTo("SyncPending") == 0)
                return SyncPending;
            if (sName.CompareTo("IsDeleted") == 0)
                return IsDeleted;
            if (sName.CompareTo("DefaultShipTo") == 0)
                return DefaultShipTo;
            return base.GetInt32Value(sName);
        }
        public override long GetInt64Value(string sName)
        {
            if (sName.CompareTo("ITimeModified") == 0)
                return ITimeModified;
            return base.GetInt64Value(sName);
        }
        /// <summary>
        /// Overwrites ITimeModified from the current TimeModified, so run it after TimeModified
        /// holds the value to convert.
        /// </summary>
        public override void ConvertDates()
        {
            ITimeModified = LQDate.GetInt64TicksFromDateTime(TimeModified);
        }

        /// <summary>
        /// Formats ITimeModified back into a string without changing either property.
        /// </summary>
        public string UpdatedCalc()
        {
            return LQDate.GetStringFromInt64DateTicks(ITimeModified);
        }
    }

    public class CustomerShippingAddressServer
    {

        public string ID { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string Addr2 { get; set; }
        public string Addr3 { get; set; }
        public string Addr1 { get; set; }
        public string PostalCode { get; set; }
        public string State { get; set; }
        public string Addr4 { get; set; }
        public string Addr5 { get; set; }
        public string Note { get; set; }
        public string CustomerId { get; set; }
        /// <summary>
        /// Nullable here, unlike the int on CustomerShippingAddress, so this shape can hold a
        /// missing value; both constructors still give it a value.
        /// </summary>
        public int? DefaultShipTo { get; set; }
        public string County { get; set; }
        public int? IsDeleted { get; set; }
        /// <summary>
        /// TimeCreated has no counterpart on CustomerShippingAddress, so the copy constructor does
        /// not set it.
        /// </summary>
        public string TimeCreated { get; set; }
        public string TimeModified { get; set; }

        /// <summary>
        /// Sets ID, the address strings, Note, CustomerId and TimeCreated to empty and both
        /// nullable ints to 0.
        /// </summary>
        public CustomerShippingAddressServer()
        {
            ID = "";
            City = "";
            Country = "";
            County = "";
            Addr1 = "";
            Addr2 = "";
            Addr3 = "";
            Addr4 = "";
            Addr5 = "";
            PostalCode = "";
            State = "";
            Note = "";
            CustomerId = "";
            DefaultShipTo = 0;
            IsDeleted = 0;
            TimeCreated = "";
        }

        /// <summary>
        /// Copies field by field from a local address. ID comes from the base item, and each int
        /// converts implicitly to int?, so DefaultShipTo and IsDeleted are not null after this. A
        /// null t throws NullReferenceException on the first read, and SyncPending and
        /// ITimeModified are not carried over.
        /// </summary>
        public CustomerShippingAddressServer(CustomerShippingAddress t)
        {
            ID = t.ID;
            City = t.City;
            Country = t.Country;
            Addr2 = t.Addr2;
            Addr3 = t.Addr3;
            Addr1 = t.Addr1;
            PostalCode = t.PostalCode;
            State = t.State;
            Addr4 = t.Addr4;
            Addr5 = t.Addr5;
            Note = t.Note;
            CustomerId = t.CustomerId;
            DefaultShipTo = t.DefaultShipTo;
            County = t.County;
            IsDeleted = t.IsDeleted;
            TimeModified = t.TimeModified;
        }

    }
}
