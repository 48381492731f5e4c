/*
 * Model row for a version record with major, minor and revision numbers, an app_guid string, and
 * IsDeleted and SyncPending flags. The constructor sets the table and display names, zeroes the
 * numbers and registers each field with a type through AddField. The overrides then route
 * name-based reads and writes to the matching property, before or instead of the base
 * implementation.
 */
using System;

using SQLite;
using System.Net.Cache;
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.IO.Compression;
using Newtonsoft.Json;

namespace BelraTro.Models
{
    public class Version : GenericItem
    {
        /// <summary>
        /// Field names passed to AddField must match the strings the overrides compare against, or
        /// name-based access falls through to the base class.
        /// </summary>
        public Version()
        {
            m_sTableName = "Version";
            m_sAPITableName = "Version";
            m_sHumanReadableName = "Database Version";
            m_sHumanReadablePluralName = "Database Versions";

            major = 0;
            minor = 0;
            revision = 0;

            IsDeleted = 0;
            SyncPending = 0;

            AddField("app_guid", "string");
            AddField("major", "int");
            AddField("minor", "int");
            AddField("revision", "int");
            AddField("IsDeleted", "int");
            AddField("SyncPending", "int");			
        }

		/// <summary>
		/// Uses culture-sensitive string.CompareTo, where 0 means equal. All five checks run, and
		/// every call is then forwarded to the base class whether or not a property was set.
		/// </summary>
		public override void SetInt32Value(string sName, int nValue)
		{
			if(0 == sName.CompareTo("major"))
			{
				major = nValue;
			}
			
			if(0 == sName.CompareTo("minor"))
			{
				minor = nValue;
			}
			
			if(0 == sName.CompareTo("revision"))
			{
				revision = nValue;
			}

			if(0 == sName.CompareTo("IsDeleted"))
			{
				IsDeleted = nValue;
			}

			if(0 == sName.CompareTo("SyncPending"))
			{
				SyncPending = nValue;
			}						
			
			base.SetInt32Value(sName, nValue);	
		}
		

		public override void SetStringValue(string sName, string sValue)
		{
            if (0 == sName.CompareTo("app_guid"))
            {
                app_guid = sValue;
            }
            
			base.SetStringValue(sName, sValue);
		}
		
		
		/// <summary>
		/// Returns app_guid directly; any other name is answered by the base class.
		/// </summary>
		public override string GetStringValue(string sName)
		{
            if (0 == sName.CompareTo("app_guid"))
            {
                return app_guid;
            }
						
			return base.GetStringValue(sName);
		}


        public override double GetDoubleValue(string sName)
        {
            return base.GetDoubleValue(sName);
        }


        public override int GetInt32Value(string sName)
		{
            if (0 == sName.CompareTo("major"))
            {
                return major;
            }
            
            if (0 == sName.CompareTo("minor"))
            {
                return minor;
            }
            
            if (0 == sName.CompareTo("revision"))
            {
                return revision;
            }                        

            if (0 == sName.CompareTo("IsDeleted"))
            {
                return IsDeleted;
            }

            if (0 == sName.CompareTo("SyncPending"))
            {
                return SyncPending;
            }    
						
			return base.GetInt32Value(sName);
		}




        public string app_guid { get; set; }
        public int major { get; set; }
        public int minor { get; set; }
        public int revision { get; set; }
        public int IsDeleted { get; set; }
        public int SyncPending { get; set; }
	}
}
