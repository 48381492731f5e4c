/*
 * Holds a user record as a GenericItem: name, contact and address text, role and password text,
 * numeric TMID and UMClientId values, and sync bookkeeping. The constructor gives sixteen
 * properties empty or zero values and registers twenty-nine typed fields by name, thirteen of
 * which it leaves uninitialized. The name-keyed Set overrides assign the matching property and
 * always forward the pair to the base. The Get overrides return the property on the first match or
 * defer to the base. ConvertDates and UpdatedCalc convert the modification time between its text
 * and long forms.
 */
using System;


namespace BelraTro.Models
{
    public class User : GenericItem
    {
        /// <summary>
        /// Calls base() explicitly before setting the table names. This behaves the same as the
        /// implicit base call in the other records here.
        /// </summary>
        public User() : base()
        {
            m_sTableName            = "User";
            m_sAPITableName         = "User";
            m_sHumanReadableName    = "User";
            m_sHumanReadablePluralName = "Users";
            m_sRadiusSyncTableName  = m_sAPITableName;

            // Only these properties get a start value. MiddleName through OrderEmail stay null
            // until SetStringValue assigns them, so GetStringValue can return null for those
            // names.
            ClientId = "";
            FirstName = "";
            LastName = "";
            UserName = "";
            Email = "";
            PhoneNumber = "";
            RoleName = "";
            Password = "";
            AuxPassword = "";
            Identifier = "";
            TMID = 0;
            UMClientId = 0;
            TimeModified = "";
            ITimeModified = 0L;
            IsDeleted = 0;
            SyncPending = 0;

            // ClientId is registered as text while UMClientId is an int, so the two are read and
            // written through different accessor pairs.
            AddField("ClientId", "string");
            AddField("FirstName", "string");
            AddField("LastName", "string");
            AddField("UserName", "string");
            AddField("Email", "string");
            AddField("PhoneNumber", "string");
            AddField("RoleName", "string");
            AddField("Password", "string");
            AddField("AuxPassword", "string");
            AddField("Identifier", "string");
            AddField("TMID", "int");
            AddField("UMClientId", "int");
            AddField("MiddleName", "string");
            AddField("MobilePhone", "string");
            AddField("LandLinePhone", "string");
            AddField("BusinessPhone", "string");
            AddField("AddressLine1", "string");
            AddField("AddressLine2", "string");
            AddField("City", "string");
            AddField("State", "string");
            AddField("Zip", "string");
            AddField("FName", "string");
            AddField("CompanyEmail", "string");
            AddField("InvoiceEmail", "string");
            AddField("OrderEmail", "string");
            AddField("TimeModified", "string");
            AddField("ITimeModified", "long");
            AddField("IsDeleted", "int");
            AddField("SyncPending", "int");
        }

        #region -- Overrides --

        /// <summary>
        /// Four int names are checked with independent ifs before the base call. A value for "TMID"
        /// sent through SetStringValue reaches only the base and leaves TMID as it was.
        /// </summary>
        public override void SetInt32Value(string sName, int nValue)
        {
            if (sName.CompareTo("TMID") == 0)
            {
                TMID = nValue;
            }
            if (sName.CompareTo("UMClientId") == 0)
            {
                UMClientId = nValue;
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

        /// <summary>
        /// All twenty-four registered string names are compared in turn with no early return, then
        /// the base is called. For example, SetStringValue("City", "X") sets City to "X", performs
        /// the remaining comparisons, and then forwards the pair.
        /// </summary>
        public override void SetStringValue(string sName, string sValue)
        {
            if (sName.CompareTo("ClientId") == 0)
            {
                ClientId = sValue;
            }
            if (sName.CompareTo("FirstName") == 0)
            {
                FirstName = sValue;
            }
            if (sName.CompareTo("LastName") == 0)
            {
                LastName = sValue;
            }
            if (sName.CompareTo("UserName") == 0)
            {
                UserName = sValue;
            }
            if (sName.CompareTo("Email") == 0)
            {
                Email = sValue;
            }
            if (sName.CompareTo("PhoneNumber") == 0)
            {
                PhoneNumber = sValue;
            }
            if (sName.CompareTo("RoleName") == 0)
            {
                RoleName = sValue;
            }
            if (sName.CompareTo("Password") == 0)
            {
                Password = sValue;
            }
            if (sName.CompareTo("AuxPassword") == 0)
            {
                AuxPassword = sValue;
            }
            if (sName.CompareTo("Identifier") == 0)
            {
                Identifier = sValue;
            }
            if (sName.CompareTo("MiddleName") == 0)
            {
                MiddleName = sValue;
            }
            if (sName.CompareTo("MobilePhone") == 0)
            {
                MobilePhone = sValue;
            }
            if (sName.CompareTo("LandLinePhone") == 0)
            {
                LandLinePhone = sValue;
            }
            if (sName.CompareTo("BusinessPhone") == 0)
            {
                BusinessPhone = sValue;
            }
            if (sName.CompareTo("AddressLine1") == 0)
            {
                AddressLine1 = sValue;
            }
            if (sName.CompareTo("AddressLine2") == 0)
            {
                AddressLine2 = sValue;
            }
            if (sName.CompareTo("City") == 0)
            {
                City = sValue;
            }
            if (sName.CompareTo("State") == 0)
            {
                State = sValue;
            }
            if (sName.CompareTo("Zip") == 0)
            {
                Zip = sValue;
            }
            if (sName.CompareTo("FName") == 0)
            {
                FName = sValue;
            }
            if (sName.CompareTo("CompanyEmail") == 0)
            {
                CompanyEmail = sValue;
            }
            if (sName.CompareTo("InvoiceEmail") == 0)
            {
                InvoiceEmail = sValue;
            }
            if (sName.CompareTo("OrderEmail") == 0)
            {
                OrderEmail = sValue;
            }
            if (sName.CompareTo("TimeModified") == 0)
            {
                TimeModified = sValue;
            }
            
            base.SetStringValue(sName, sValue);
        }
        
        /// <summary>
        /// Returns on the first match, checking names in the same order as the setter. An
        /// unregistered or differently cased name goes to the base.
        /// </summary>
        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("ClientId") == 0)
            {
                return ClientId;
            }
            if (sName.CompareTo("FirstName") == 0)
            {
                return FirstName;
            }
            if (sName.CompareTo("LastName") == 0)
            {
                return LastName;
            }
            if (sName.CompareTo("UserName") == 0)
            {
                return UserName;
            }
            if (sName.CompareTo("Email") == 0)
            {
                return Email;
            }
            if (sName.CompareTo("PhoneNumber") == 0)
            {
                return PhoneNumber;
            }
            if (sName.CompareTo("RoleName") == 0)
            {
                return RoleName;
            }
            if (sName.CompareTo("Password") == 0)
            {
                return Password;
            }
            if (sName.CompareTo("AuxPassword") == 0)
            {
                return AuxPassword;
            }
            if (sName.CompareTo("Identifier") == 0)
            {
                return Identifier;
            }
            if (sName.CompareTo("MiddleName") == 0)
            {
                return MiddleName;
            }
            if (sName.CompareTo("MobilePhone") == 0)
            {
                return MobilePhone;
            }
            if (sName.CompareTo("LandLinePhone") == 0)
            {
                return LandLinePhone;
            }
            if (sName.CompareTo("BusinessPhone") == 0)
            {
                return BusinessPhone;
            }
            if (sName.CompareTo("AddressLine1") == 0)
            {
                return AddressLine1;
            }
            if (sName.CompareTo("AddressLine2") == 0)
            {
                return AddressLine2;
            }
            if (sName.CompareTo("City") == 0)
            {
                return City;
            }
            if (sName.CompareTo("State") == 0)
            {
                return State;
            }
            if (sName.CompareTo("Zip") == 0)
            {
                return Zip;
            }
            if (sName.CompareTo("FName") == 0)
            {
                return FName;
            }
            if (sName.CompareTo("CompanyEmail") == 0)
            {
                return CompanyEmail;
            }
            if (sName.CompareTo("InvoiceEmail") == 0)
            {
                return InvoiceEmail;
            }
            if (sName.CompareTo("OrderEmail") == 0)
            {
                return OrderEmail;
            }
            if (sName.CompareTo("TimeModified") == 0)
            {
                return TimeModified;
            }

            return base.GetStringValue(sName);
        }
        
        /// <summary>
        /// Derives only ITimeModified from the TimeModified text. No other field is touched.
        /// </summary>
        public override void ConvertDates()
        {
            ITimeModified = Helpers.LQDate.GetInt64TicksFromDateTime(TimeModified);
        }
        
        /// <summary>
        /// No double field is registered for this type, and SetDoubleValue is not overridden, so
        /// double access in both directions is handled by the base.
        /// </summary>
        public override double GetDoubleValue(string sName)
        {
            return base.GetDoubleValue(sName);
        }
        /// <summary>
        /// ITimeModified is the only long field. Setting it here does not rewrite TimeModified.
        /// </summary>
        public override void SetInt64Value(string sName, long lValue)
        {
            if (sName.CompareTo("ITimeModified") == 0)
            {
                ITimeModified = lValue;
            }
           
            base.SetInt64Value(sName, lValue);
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
        /// Reads the same four int names that SetInt32Value writes. IsDeleted and SyncPending start
        /// at 0 from the constructor.
        /// </summary>
        public override int GetInt32Value(string sName)
        {
            if (sName.CompareTo("TMID") == 0)
            {
                return TMID;
            }
            if (sName.CompareTo("UMClientId") == 0)
            {
                return UMClientId;
            }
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
        /// <summary>
        /// Formats ITimeModified back to text through the helper. Nothing here writes the result
        /// into TimeModified, so the two can differ after a SetInt64Value call.
        /// </summary>
        public string UpdatedCalc()
        {
            return Helpers.LQDate.GetStringFromInt64DateTicks(ITimeModified);
        }

        #endregion

        #region -- Properties --

        /// <summary>
        /// The property names here do not drive dispatch; the string literals in the overrides do.
        /// Renaming a property therefore needs no change to AddField, but renaming a field string
        /// needs matching changes in AddField and in both overrides.
        /// </summary>
        public string   ClientId            { get; set; }
        public string   FirstName           { get; set; }
        public string   LastName            { get; set; }
        public string   UserName            { get; set; }
        public string   Email               { get; set; }
        public string   PhoneNumber         { get; set; }
        public string   RoleName            { get; set; }
        public string   Password            { get; set; }
        public string   AuxPassword         { get; set; }
        public string   Identifier          { get; set; }
        public int      TMID                { get; set; }
        public int      UMClientId          { get; set; }
        public string   MiddleName          { get; set; }
        public string   MobilePhone         { get; set; }
        public string   LandLinePhone       { get; set; }
        public string   BusinessPhone       { get; set; }
        public string   AddressLine1        { get; set; }
        public string   AddressLine2        { get; set; }
        public string   City                { get; set; }
        public string   State               { get; set; }
        public string   Zip                 { get; set; }
        public string   FName               { get; set; }
        public string   CompanyEmail        { get; set; }
        public string   InvoiceEmail        { get; set; }
        public string   OrderEmail          { get; set; }
        public string   TimeModified        { get; set; }
        public long     ITimeModified       { get; set; }
        public int      IsDeleted           { get; set; }
        public int      SyncPending         { get; set; }

        #endregion
    }
}
