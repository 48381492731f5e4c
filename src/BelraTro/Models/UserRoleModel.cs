/*
 * Stores a row keyed by an integer id that holds role and application ids and names, a client id
 * and sync flags, built on NonIdItem. The constructor sets the table names and an explicit primary
 * key name and type, starts every property at zero or empty, and registers nine typed fields. The
 * int and string overrides route names to properties and always forward to the base. The long and
 * double overrides only forward, because no field of either type is registered. The sqlite-net
 * PrimaryKey attribute on id marks it as the table key when the class is mapped by that library.
 */
using SQLite;
using System;

namespace BelraTro.Models
{
    public class UserRole : NonIdItem
    {
        public UserRole()
        {
            m_sTableName = "UserRole";
            m_sAPITableName = "UserRole";
            m_sHumanReadableName = "User Role";
            m_sHumanReadablePluralName = "User Roles";
            // The key name "id" must match both its AddField entry and the literal checked in the
            // int overrides. Its "int" type agrees with the int id property that carries the
            // PrimaryKey attribute.
            m_sPrimaryKeyFieldName = "id";
            m_sPrimaryKeyFieldType = "int";

            id = 0;
            TMID = 0;
            Role_Id = 0;
            Role = "";
            App_Id = 0;
            Application = "";
            Client_Id = 0;
            IsDeleted = 0;
            SyncPending = 0;
            AddField("id", "int");
            AddField("TMID", "int");
            AddField("Role_Id", "int");
            AddField("Role", "string");
            AddField("App_Id", "int");
            AddField("Application", "string");
            AddField("Client_Id", "int");
            AddField("IsDeleted", "int");
            AddField("SyncPending", "int");
        }

        #region -- Overrides --

        public override void SetDoubleValue(string sName, double dbValue)
        {
            base.SetDoubleValue(sName, dbValue);
        }

        /// <summary>
        /// Seven int names, including the id key, are checked with independent ifs before the base
        /// call. For example, SetInt32Value("Role_Id", 3) sets Role_Id to 3 and then forwards the
        /// pair.
        /// </summary>
        public override void SetInt32Value(string sName, int nValue)
        {
            if (sName.CompareTo("id") == 0)
            {
                id = nValue;
            }
            if (sName.CompareTo("TMID") == 0)
            {
                TMID = nValue;
            }
            if (sName.CompareTo("Role_Id") == 0)
            {
                Role_Id = nValue;
            }
            if (sName.CompareTo("App_Id") == 0)
            {
                App_Id = nValue;
            }
            if (sName.CompareTo("Client_Id") == 0)
            {
                Client_Id = nValue;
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

        public override void SetInt64Value(string sName, long lValue)
        {
            base.SetInt64Value(sName, lValue);
        }

        /// <summary>
        /// Role and Application are the only text fields. The matching numbers Role_Id and App_Id
        /// are set separately through SetInt32Value, and nothing in this class links each name to
        /// its number.
        /// </summary>
        public override void SetStringValue(string sName, string sValue)
        {
            if (sName.CompareTo("Role") == 0)
            {
                Role = sValue;
            }
            if (sName.CompareTo("Application") == 0)
            {
                Application = sValue;
            }

            base.SetStringValue(sName, sValue);
        }

        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("Role") == 0)
            {
                return Role;
            }
            if (sName.CompareTo("Application") == 0)
            {
                return Application;
            }

            return base.GetStringValue(sName);
        }

        public override double GetDoubleValue(string sName)
        {
            return base.GetDoubleValue(sName);
        }

        /// <summary>
        /// Returns on the first match, with id checked first. Names that differ only by case fall
        /// through to the base.
        /// </summary>
        public override int GetInt32Value(string sName)
        {
            if (sName.CompareTo("id") == 0)
            {
                return id;
            }
            if (sName.CompareTo("TMID") == 0)
            {
                return TMID;
            }
            if (sName.CompareTo("Role_Id") == 0)
            {
                return Role_Id;
            }
            if (sName.CompareTo("App_Id") == 0)
            {
                return App_Id;
            }
            if (sName.CompareTo("Client_Id") == 0)
            {
                return Client_Id;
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

        public override long GetInt64Value(string sName)
        {
            return base.GetInt64Value(sName);
        }

        #endregion

        #region -- Properties --
        /// <summary>
        /// With sqlite-net, this attribute makes id the table's primary key, so SQLite rejects a
        /// second insert of a row with the same id.
        /// </summary>
        [PrimaryKey]
        public int      id                                  { get; set; }
        public int      TMID                                { get; set; }
        public int      Role_Id                             { get; set; }
        public string   Role                                { get; set; }
        public int      App_Id                              { get; set; }
        public string   Application                         { get; set; }
        public int      Client_Id                           { get; set; }
        public int      IsDeleted                           { get; set; }
        public int      SyncPending                         { get; set; }
        #endregion
    }
}
