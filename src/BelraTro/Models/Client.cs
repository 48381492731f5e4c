/*
 * Describes a client with names, a time zone, a rotation schedule and a ship-date offset, stored
 * through GenericItem's named-field accessors. The string, int and double overrides match their
 * own names and forward to the base. The Int64 overrides only delegate, since no long column is
 * registered. RotationWeek and RotationDay place a date in a cycle of RotationWeeks weeks that
 * starts at the parsed RotationStartUtc, counting whole calendar days.
 */
using System;
using BelraTro.Helpers;

namespace BelraTro.Models
{
    public class Client : GenericItem
    {
        public Client()
        {
            m_sTableName = "Client";
            m_sAPITableName = "Client";
            m_sHumanReadableName = "Client";
            m_sHumanReadablePluralName = "Clients";
            m_sRadiusSyncTableName = m_sAPITableName;

            Name = "";
            ShortName = "";
            TimeZone = "";
            RotationStartUtc = "";
            ShipDateOffset = 0d;
            Identifier = "";
            IsDeleted = 0;
            // RotationWeeks is registered below but not set here, so it starts at the int default
            // 0. Both rotation methods then return 0 until a value is stored.
            SyncPending = 0;

            AddField("Name", "string");
            AddField("ShortName", "string");
            AddField("TimeZone", "string");
            AddField("RotationStartUtc", "string");
            AddField("RotationWeeks", "int");
            // Registered as "double", so ShipDateOffset moves through SetDoubleValue and
            // GetDoubleValue rather than the Int32 pair.
            AddField("ShipDateOffset", "double");
            AddField("Identifier", "string");
            AddField("IsDeleted", "int");
            AddField("SyncPending", "int");
        }

        public override void SetDoubleValue(string sName, double dbValue)
        {
	        if (sName.CompareTo("ShipDateOffset") == 0)
	        {
		        ShipDateOffset = dbValue;
	        }

	        base.SetDoubleValue(sName, dbValue);

        }

        public override void SetInt32Value(string sName, int nValue)
        {
	        if (sName.CompareTo("IsDeleted") == 0)
	        {
		        IsDeleted = nValue;
	        }
	        if (sName.CompareTo("SyncPending") == 0)
	        {
		        SyncPending = nValue;
	        }
	        if (sName.CompareTo("RotationWeeks") == 0)
	        {
		        RotationWeeks = nValue;
	        }
            base.SetInt32Value(sName, nValue);
        }

        /// <summary>
        /// No long column belongs to Client, so every value goes straight to the base.
        /// </summary>
        public override void SetInt64Value(string sName, long lValue)
        {
            base.SetInt64Value(sName, lValue);
        }

        public override void SetStringValue(string sName, string sValue)
        {
            if (sName.CompareTo("Name") == 0)
            {
                Name = sValue;
            }
            if (sName.CompareTo("ShortName") == 0)
            {
                ShortName = sValue;
            }
            if (sName.CompareTo("TimeZone") == 0)
            {
                TimeZone = sValue;
            }
            if (sName.CompareTo("RotationStartUtc") == 0)
            {
                RotationStartUtc = sValue;
            }
            if (sName.CompareTo("Identifier") == 0)
            {
                Identifier = sValue;
            }
            base.SetStringValue(sName, sValue);
        }
        public override string GetStringValue(string sName)
        {
            if (sName.CompareTo("Name") == 0)
            {
                return Name;
            }
            if (sName.CompareTo("ShortName") == 0)
            {
                return ShortName;
            }
            if (sName.CompareTo("TimeZone") == 0)
            {
                return TimeZone;
            }
            if (sName.CompareTo("RotationStartUtc") == 0)
            {
                return RotationStartUtc;
            }
            if (sName.CompareTo("Identifier") == 0)
            {
                return Identifier;
            }

            return base.GetStringValue(sName);
        }

	    public override double GetDoubleValue(string sName)
	    {
		    if (sName.CompareTo("ShipDateOffset") == 0)
		    {
			    return ShipDateOffset;
		    }

		    return base.GetDoubleValue(sName);
	    }

	    public override int GetInt32Value(string sName)
	    {
		    if (sName.CompareTo("IsDeleted") == 0)
		    {
			    return IsDeleted;
		    }

		    if (sName.CompareTo("SyncPending") == 0)
		    {
				return SyncPending;
		    }

		    if (sName.CompareTo("RotationWeeks") == 0)
		    {
				return RotationWeeks;
		    }

		    return base.GetInt32Value(sName);
	    }

	    public override long GetInt64Value(string sName)
        {
            return base.GetInt64Value(sName);
        }


        public String Name { get; set; } //API:Name
        public String ShortName { get; set; } //API:ShortName
        public String TimeZone { get; set; } //API:TimeZone
        public String RotationStartUtc { get; set; } //API:RotationStartUtc
        public int RotationWeeks { get; set; } //API:RotationWeeks
        public int IsDeleted { get; set; } //API:IsDeleted
        public int SyncPending { get; set; } //API:SyncPending
        public double ShipDateOffset { get; set; } //API:ShipDateOffset
        public String Identifier { get; set; } //API:Identifier

        /// <summary>
        /// Returns the zero-based week within the rotation: whole days from the start to utcDate,
        /// divided by 7, then taken modulo RotationWeeks. For example, 17 days after the start with
        /// RotationWeeks 2 gives 17 / 7 = 2 and 2 % 2 = 0.
        /// </summary>
        public Int32 RotationWeek(DateTime utcDate)
        {
            DateTime rotStart = LQDate.ParseDateTime(RotationStartUtc);
            // Returning early when RotationWeeks is 0 keeps the modulo below from dividing by
            // zero. The second test also returns 0 when utcDate lies more than a thousand years
            // after the start.
            if (RotationWeeks == 0 || rotStart.Date.AddYears(1000) < utcDate)
            {
                return 0;
            }
            // Both sides are cut to .Date, so the time of day is ignored. A utcDate before the
            // start gives a negative day count, and because C# division and % keep the sign, the
            // result can then be negative.
            TimeSpan ts = utcDate.Date - rotStart.Date;
            return ((int)(ts.Days / 7)) % RotationWeeks;
        }

        /// <summary>
        /// Gives the day within the rotation week: 0 to 6 when utcDate is on or after the start, so
        /// 17 days in gives 17 % 7 = 3. It shares RotationWeek's guards, so RotationWeeks 0 returns
        /// 0 here too even though the day count does not use it.
        /// </summary>
        public Int32 RotationDay(DateTime utcDate)
        {
            DateTime rotStart = LQDate.ParseDateTime(RotationStartUtc);
            if (RotationWeeks == 0 || rotStart.Date.AddYears(1000) < utcDate)
            {
                return 0;
            }
            TimeSpan ts = utcDate.Date - rotStart.Date;
            return ts.Days % 7;
        }
    }
}
