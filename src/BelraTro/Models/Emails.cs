/*
 * Holds one notification setting row keyed by a view name. Flags choose email and SMS delivery and
 * the recipient groups (user, customer, driver), alongside lists of email addresses and SMS
 * numbers. As a GenericItem it registers thirteen columns after ID, five of them typed "bool". Its
 * name-keyed overrides cover the SyncPending, IsDeleted and ITimeModified columns; other names go
 * on to GenericItem and the base. ConvertDates and UpdatedCalc move the modification time between
 * its string and tick forms.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using SQLite;
using BelraTro.Helpers;

namespace BelraTro.Models
{
    public class EmailSetup : GenericItem
    {
        public EmailSetup()
        {
            m_sTableName = "EmailSetup";
            m_sAPITableName = "EmailSetup";
            m_sHumanReadableName = "EmailSetup";
            m_sHumanReadablePluralName = "EmailSetup";

            // Every flag starts false and every string starts empty rather than null, so a fresh
            // row selects no channel and no recipient group.
            ViewName = string.Empty;
            IsEmail=false;
            IsSms=false;
            IsUser=false;
            IsCustomer=false;
            IsDriver=false;
            EmailIds=string.Empty;
            SmsNumbers=string.Empty;
            TimeModified = string.Empty;
            SyncPending = 0;
            ITimeModified = 0;
            IsDeleted = 0;
            UserName=string.Empty;
            AddField("ViewName", "string");
            AddField("IsEmail", "bool");
            AddField("IsSms", "bool");
            AddField("IsUser", "bool");
            AddField("IsCustomer", "bool");
            AddField("IsDriver", "bool");
            AddField("EmailIds", "string");
            AddField("SmsNumbers", "string");
            AddField("TimeModified", "string");
            AddField("ITimeModified", "long");
            AddField("SyncPending", "int");
            AddField("IsDeleted", "int");
            AddField("UserName", "string");
        }

        public string ViewName { get; set; }

        public bool IsEmail { get; set; }

        public bool IsSms { get; set; }

        public bool IsUser { get; set; }

        public bool IsCustomer{ get; set; }

        public bool IsDriver { get; set; }

        public string EmailIds { get; set; }

        public string SmsNumbers { get; set; }

        public int SyncPending { get; set; }

        public string TimeModified { get; set; }

        public long ITimeModified { get; set; }

        public int IsDeleted { get; set; }

        public string UserName { get; set; }

        /// <summary>
        /// Any name other than the two int columns gets 0 from the base.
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

            return base.GetInt32Value(sName);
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
        /// Setting ITimeModified here does not update TimeModified; the two are linked only through
        /// ConvertDates and UpdatedCalc.
        /// </summary>
        public override void SetInt64Value(string sName, long lValue)
        {
            if (sName.CompareTo("ITimeModified") == 0)
            {
                ITimeModified = lValue;
            }

            base.SetInt64Value(sName, lValue);
        }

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

            base.SetInt32Value(sName, nValue);
        }
        
        /// <summary>
        /// Call this after TimeModified has been loaded so the tick column matches it.
        /// </summary>
        public override void ConvertDates()
        {
            ITimeModified = LQDate.GetInt64TicksFromDateTime(TimeModified);
        }

        public string UpdatedCalc()
        {
            return LQDate.GetStringFromInt64DateTicks(ITimeModified);
        }
    }
}
