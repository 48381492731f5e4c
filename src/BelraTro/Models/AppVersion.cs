/*
 * Records an application version as Major, Minor and Revision strings plus an AppGuid, stored in
 * the AppVersion table. The constructor empties those four strings, zeroes the flags, and
 * registers them along with IsDeleted and SyncPending. The name-keyed string accessors also answer
 * for ProgramId and PlatformGuid, which are not registered as columns and start null. UserId is
 * reachable only through its property, and the class has no date handling.
 */
using BelraTro.Helpers;
using SQLite;
using System;


namespace BelraTro.Models
{
        public class AppVersion : GenericItem
        {
                public AppVersion()
                {
                        m_sTableName = "AppVersion";
                        m_sAPITableName = "AppVersion";
                        m_sHumanReadableName = "Database AppVersion";
                        m_sHumanReadablePluralName = "Database AppVersion";


                        AppGuid = "";
                        Major = "";
                        Minor = "";
                        Revision = "";

                        IsDeleted = 0;
                        SyncPending = 0;

                        // Only these six names are registered; ProgramId, PlatformGuid and UserId
                        // have properties but are not in this list.
                        AddField("AppGuid", "string");
                        AddField("Major", "string");
                        AddField("Minor", "string");
                        AddField("Revision", "string");
                        AddField("IsDeleted", "int");
                        AddField("SyncPending", "int");
                }

                public override void SetInt32Value(string sName, int nValue)
                {
                        if (sName.CompareTo("IsDeleted") == 0)
                                IsDeleted = nValue;
                        if (sName.CompareTo("SyncPending") == 0)
                                SyncPending = nValue;
                        base.SetInt32Value(sName, nValue);
                }

                /// <summary>
                /// As in the int setter, the value is stored and then passed to the base class as
                /// well. ProgramId and PlatformGuid can be set by name here even though they are
                /// not registered columns.
                /// </summary>
                public override void SetStringValue(string sName, string sValue)
                {
                        if (sName.CompareTo("Major") == 0)
                                Major = sValue;
                        if (sName.CompareTo("Minor") == 0)
                                Minor = sValue;
                        if (sName.CompareTo("Revision") == 0)
                                Revision = sValue;
                        if (sName.CompareTo("AppGuid") == 0)
                                AppGuid = sValue;
                        if (sName.CompareTo("ProgramId") == 0)
                                ProgramId = sValue;
                        if (sName.CompareTo("PlatformGuid") == 0)
                                PlatformGuid = sValue;

                        base.SetStringValue(sName, sValue);
                }
                /// <summary>
                /// Returns on the first matching name; unknown names go to the base class.
                /// </summary>
                public override string GetStringValue(string sName)
                {
                        if (sName.CompareTo("Major") == 0)
                                return Major;
                        if (sName.CompareTo("Minor") == 0)
                                return Minor;
                        if (sName.CompareTo("Revision") == 0)
                                return Revision;
                        if (sName.CompareTo("AppGuid") == 0)
                                return AppGuid;
                        if (sName.CompareTo("ProgramId") == 0)
                                return ProgramId;
                        if (sName.CompareTo("PlatformGuid") == 0)
                                return PlatformGuid;
                        return base.GetStringValue(sName);
                }


                /// <summary>
                /// The class has no double fields, so this override passes every name to the base
                /// class.
                /// </summary>
                public override double GetDoubleValue(string sName)
                {
                        return base.GetDoubleValue(sName);
                }
                /// <summary>
                /// IsDeleted and SyncPending are the only int columns, and both are zero until set.
                /// </summary>
                public override int GetInt32Value(string sName)
                {
                        if (sName.CompareTo("IsDeleted") == 0)
                                return IsDeleted;
                        if (sName.CompareTo("SyncPending") == 0)
                                return SyncPending;

                        return base.GetInt32Value(sName);
                }

                /// <summary>
                /// UserId has no name-keyed accessor, so it is set and read only through this
                /// property. Like ProgramId and PlatformGuid, it starts null.
                /// </summary>
                public string UserId { get; set; }
                public string AppGuid { get; set; }
                public string ProgramId { get; set; }
                public string PlatformGuid { get; set; }
                public string Major { get; set; }
                public string Minor { get; set; }
                public string Revision { get; set; }
                public int IsDeleted { get; set; }
                public int SyncPending { get; set; }
        }
}
