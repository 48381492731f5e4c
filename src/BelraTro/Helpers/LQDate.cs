/*
 * Static date helpers that parse loosely formatted date strings, reformat them, or convert them to
 * counts since 1970-01-01. ParseDateTime is the hub: most string-taking methods call it. It
 * returns the current UTC time for null or empty input and 1970-01-01 midnight when nothing
 * parses. Callers such as ChangeDateFormatUsingEpoch, CompareDateTimes_A_greaterthan_equal_B and
 * GetSecondsFromEpoch detect that case by checking for year 1970. Comparison helpers look only at
 * year, month and day, while formatting helpers build strings field by field. No state is shared.
 */
using System;
using System.Globalization;

namespace BelraTro.Helpers
{
    public class LQDate
    {
        public LQDate() { }

        /// <summary>
        /// True when both values fall on the same calendar day by their own Year, Month and Day
        /// fields; dateA's offset and both times of day are ignored, so 2016-06-15 23:59 +05:00
        /// equals 2016-06-15 00:00.
        /// </summary>
        public static bool DateEqual(DateTimeOffset dateA, DateTime dateB)
        {
            if ((dateA.Year == dateB.Year) && (dateA.Month == dateB.Month) && (dateA.Day == dateB.Day))
                return true;

            return false;
        }

        /// <summary>
        /// Compares year, then month, then day, and returns true only when dateA's calendar day is
        /// later; a same-day pair returns false early. Example: 2016-07-01 against 2016-06-30 is
        /// decided true at the month step.
        /// </summary>
        public static bool DateGreaterThan(DateTimeOffset dateA, DateTime dateB)
        {
            if ((dateA.Year == dateB.Year) && (dateA.Month == dateB.Month) && (dateA.Day == dateB.Day))
                return false;

            if (dateA.Year > dateB.Year)
                return true;

            if (dateA.Year == dateB.Year)
            {
                if (dateA.Month > dateB.Month)
                    return true;

                if (dateA.Month == dateB.Month)
                {
                    if (dateA.Day > dateB.Day)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Mirror of DateGreaterThan with each comparison reversed; together with DateEqual,
        /// exactly one of the three is true for any pair.
        /// </summary>
        public static bool DateLessThan(DateTimeOffset dateA, DateTime dateB)
        {
            if ((dateA.Year == dateB.Year) && (dateA.Month == dateB.Month) && (dateA.Day == dateB.Day))
                return false;

            if (dateA.Year < dateB.Year)
                return true;

            if (dateA.Year == dateB.Year)
            {
                if (dateA.Month < dateB.Month)
                    return true;

                if (dateA.Month == dateB.Month)
                {
                    if (dateA.Day < dateB.Day)
                        return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Tries each exact pattern with the invariant culture and keeps the first match unchanged,
        /// with Kind Unspecified and no time-zone shift.
        /// </summary>
        public static DateTime ParseDateTime(string sDateStringT)
        {
            // Null or empty input yields the current UTC time rather than the failure value, so
            // callers' year-1970 checks do not catch it.
            if (sDateStringT == null)
                return DateTime.UtcNow;

            if (0 == sDateStringT.Length)
                return DateTime.UtcNow;

            // The && chain stops at the first pattern that succeeds. For example, "2016-06-15
            // 12:20:00.123" fails the earlier patterns and is taken by "yyyy-MM-dd HH:mm:ss.fff".
            DateTime timevGiven;

            // Jun 15 2016 12:20AM
            if (!DateTime.TryParseExact(sDateStringT, "MMM d yyyy h:mmtt", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out timevGiven) &&
                !DateTime.TryParseExact(sDateStringT, "MMM d yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out timevGiven) &&
                !DateTime.TryParseExact(sDateStringT, "M/d/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out timevGiven) &&
                !DateTime.TryParseExact(sDateStringT, "MMMM d yyyy HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out timevGiven) &&
                !DateTime.TryParseExact(sDateStringT, "yyyy-MM-ddTHH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out timevGiven) &&
                !DateTime.TryParseExact(sDateStringT, "yyyy-MM-dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out timevGiven) &&
                !DateTime.TryParseExact(sDateStringT, "MMMM d yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out timevGiven) &&
                !DateTime.TryParseExact(sDateStringT, "yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out timevGiven) &&
                !DateTime.TryParseExact(sDateStringT, "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out timevGiven) &&
                !DateTime.TryParseExact(sDateStringT, "dddd MMMM d, yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out timevGiven) &&
                !DateTime.TryParseExact(sDateStringT, "yyyy-MM-ddTHH:mm:ss.ff", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out timevGiven) &&
                !DateTime.TryParseExact(sDateStringT, "yyyy-MM-ddTHH:mm:ss.f", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out timevGiven))
            {
                // The fallback uses the current culture's rules, and ToUniversalTime treats a
                // Local or Unspecified result as local time and shifts it to UTC, unlike the
                // exact-pattern results.
                if (DateTime.TryParse(sDateStringT, out timevGiven))
                {
                    return timevGiven.ToUniversalTime();
                }
                else
                {
                    // The failure value is 1970-01-01 00:00, Kind Unspecified; callers that test
                    // Year == 1970 treat any 1970 date as unparsed.
                    timevGiven = new System.DateTime(1970, 1, 1, 0, 0, 0);
                    return timevGiven;
                }
            }
            else {
                return timevGiven;
            }
        }

        /// <summary>
        /// Returns components through ref arguments as unpadded decimal strings, with the weekday
        /// as the DayOfWeek enum name. Example: 2016-06-05 09:07:03 gives "2016", "5", "6",
        /// "Sunday", "9", "7", "3".
        /// </summary>
        public static void GetDateTimeValues(ref string sYear, ref string sMonDay, ref string sMonth, ref string sWeekDay, ref string sHour, ref string sMin, ref string sSec, DateTime timevGiven)
        {
            sYear = timevGiven.Year.ToString("d");
            sMonDay = timevGiven.Day.ToString("d");
            sMonth = timevGiven.Month.ToString("d");
            sWeekDay = timevGiven.DayOfWeek.ToString();

            sHour = timevGiven.Hour.ToString("d");
            sMin = timevGiven.Minute.ToString("d");
            sSec = timevGiven.Second.ToString("d");

        }

        /// <summary>
        /// Maps 1 to 12 to three-letter English abbreviations; any other value, such as 0 or 13,
        /// falls to the default and returns "Jan".
        /// </summary>
        static string getShortMonthFromInt(int nMonth)
        {
            switch (nMonth)
            {
                case 1:
                    return "Jan";
                case 2:
                    return "Feb";
                case 3:
                    return "Mar";
                case 4:
                    return "Apr";
                case 5:
                    return "May";
                case 6:
                    return "Jun";
                case 7:
                    return "Jul";
                case 8:
                    return "Aug";
                case 9:
                    return "Sep";
                case 10:
                    return "Oct";
                case 11:
                    return "Nov";
                case 12:
                    return "Dec";
                default:
                    return "Jan";
            }
        }

        public static string MonthShortName(int nMonth)
        {
            return getShortMonthFromInt(nMonth);
        }


        /// <summary>
        /// Parses sDateGiven, or takes UtcNow when it is null or empty, and renders a 12-hour time
        /// with no leading zero on the hour and no space before the designator. Example: 13:05
        /// gives "hh" = "01", which parses to 1, so the result is "1:05PM".
        /// </summary>
        public static string GetTimeNowGiven(string sDateGiven)
        {
            string sAMPMStr, sTimeStr;
            DateTime dtNow;

            if (sDateGiven == null)
                dtNow = DateTime.UtcNow;
            else if (sDateGiven.Length == 0)
                dtNow = DateTime.UtcNow;
            else
                dtNow = ParseDateTime(sDateGiven);

            int nHour = int.Parse(dtNow.ToString("hh"));
            // The "tt" designator comes from the current culture, so it can differ from AM/PM or
            // be empty.
            sAMPMStr = dtNow.ToString("tt");

            sTimeStr = nHour.ToString();
            sTimeStr = sTimeStr + ":" + dtNow.ToString("mm") + sAMPMStr;

            return sTimeStr;
        }

        /// <summary>
        /// Builds "Mon d, yyyy", for example "Jun 15, 2016"; if anything in the build throws, the
        /// catch returns an empty string.
        /// </summary>
        public static string GetShortDateNow(string sDateGiven)
        {
            string sDateStr;
            DateTime dtNow;

            if (sDateGiven == null)
                dtNow = DateTime.UtcNow;
            else if (sDateGiven.Length == 0)
                dtNow = DateTime.UtcNow;
            else
                dtNow = ParseDateTime(sDateGiven);
            try
            {
                sDateStr = MonthShortName(dtNow.Month);
                sDateStr = sDateStr + " ";
                sDateStr = sDateStr + dtNow.Day.ToString("d");
                sDateStr = sDateStr + ", ";
                sDateStr = sDateStr + dtNow.Year.ToString("d");
            }
            catch (Exception)
            {
                sDateStr = "";
            }
            return sDateStr;
        }

        /// <summary>
        /// Current UTC date as unpadded M/d/yyyy, for example "6/5/2016".
        /// </summary>
        public static string GetDateNow()
        {
            string sDateStr = "";
            DateTime dtNow = DateTime.UtcNow;

            
            sDateStr = dtNow.Month.ToString("d");
            sDateStr = sDateStr + '/';
            sDateStr = sDateStr + dtNow.Day.ToString("d");
            sDateStr = sDateStr + '/';
            sDateStr = sDateStr + dtNow.Year.ToString("d");

            return sDateStr;
        }

        /// <summary>
        /// Same rendering as GetTimeNowGiven, always taken from DateTime.UtcNow.
        /// </summary>
        public static string GetTimeNow()
        {
            string sAMPMStr, sTimeStr;
            DateTime dtNow = DateTime.UtcNow;

            int nHour = int.Parse(dtNow.ToString("hh"));
            sAMPMStr = dtNow.ToString("tt");

            sTimeStr = nHour.ToString();
            sTimeStr = sTimeStr + ":" + dtNow.ToString("mm") + sAMPMStr;

            return sTimeStr;
        }

        /// <summary>
        /// Converts ticks to a DateTime and renders "MM/dd/yyyy @ h:mm AM|PM". Hour 0 prints as 12
        /// AM, hour 12 stays 12 with PM, and hours 13 to 23 subtract 12; 13:05 on 2016-06-15 gives
        /// "06/15/2016 @ 1:05 PM".
        /// </summary>
        public static string GetGeneralDateFromTicks(long lTicks)
        {
            string szString = "";
            DateTime timevCurrent = GetDateTimeFromDateTicks(lTicks);

            if (timevCurrent.Hour < 12)
            {
                szString = String.Format("{0:D2}/{1:D2}/{2:D4} @ {3:D}:{4:D2} AM", timevCurrent.Month, timevCurrent.Day, timevCurrent.Year, timevCurrent.Hour == 0 ? 12 : timevCurrent.Hour, timevCurrent.Minute);
            }
            else
            {
                int nHour = timevCurrent.Hour;
                if (nHour > 12)
                    nHour = timevCurrent.Hour - 12;
                szString = String.Format("{0:D2}/{1:D2}/{2:D4} @ {3:D}:{4:D2} PM", timevCurrent.Month, timevCurrent.Day, timevCurrent.Year, nHour, timevCurrent.Minute);
            }

            return szString;
        }

        /// <summary>
        /// Returns the parsed date as MM/dd/yyyy, or "" when the parse lands in 1970; null or empty
        /// input formats today's UTC date. The "/" in the pattern is replaced by the current
        /// culture's date separator.
        /// </summary>
        public static string ChangeDateFormatUsingEpoch(string sDateStringT)
        {
            string sDateStringN = "";
            DateTime timevGiven = ParseDateTime(sDateStringT);

            if (timevGiven.Year == 1970)
            {
                return "";
            }

            sDateStringN = timevGiven.ToString("MM/dd/yyyy");
            return sDateStringN;
        }

        /// <summary>
        /// Same 1970 rule, but formats with the "R" (RFC 1123) pattern, which prints the value as
        /// it stands with a "GMT" suffix and does not convert it.
        /// </summary>
        public static string ChangeAltDateFormatUsingEpoch(string sDateStringT)
        {
            string sDateStringN = "";
            DateTime timevGiven = ParseDateTime(sDateStringT);

            if (timevGiven.Year == 1970)
            {
                return "";
            }

            sDateStringN = timevGiven.ToString("R");
            return sDateStringN;
        }

        /// <summary>
        /// Returns false when either string parses to a 1970 date; otherwise compares the two
        /// values by ticks, ignoring Kind. Example: "Jun 15 2016" against "Jun 14 2016" gives true,
        /// and equal inputs also give true.
        /// </summary>
        public static bool CompareDateTimes_A_greaterthan_equal_B(string sDateA, string sDateB)
        {
            DateTime timevGivenA = ParseDateTime(sDateA);

            if (timevGivenA.Year == 1970)
            {
                return false;
            }

            DateTime timevGivenB = ParseDateTime(sDateB);

            if (timevGivenB.Year == 1970)
            {
                return false;
            }

            int nResult = timevGivenA.CompareTo(timevGivenB);

            if (nResult >= 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Whole seconds since 1970-01-01, found by integer tick division that truncates toward
        /// zero. "Jan 2 1970" is 864,000,000,000 ticks past the reference and gives 86400;
        /// unparseable input gives 0.
        /// </summary>
        public static int GetIntSecondsFromDateEpoch(string szDateStringT)
        {
            DateTime dtRef = new System.DateTime(1970, 1, 1, 0, 0, 0);
            
            DateTime dtGiven = ParseDateTime(szDateStringT);
            
            int nSeconds = (int)((dtGiven.Ticks - dtRef.Ticks) / TimeSpan.TicksPerSecond);

            return nSeconds;
        }

        /// <summary>
        /// Returns the difference in ticks (100 ns units) from 1970-01-01, so "Jan 2 1970" gives
        /// 864,000,000,000.
        /// </summary>
        public static long GetLongSecondsFromDateEpoch(string szDateStringT)
        {
            DateTime dtRef = new System.DateTime(1970, 1, 1, 0, 0, 0);

            DateTime dtGiven = ParseDateTime(szDateStringT);

            long lTicks = dtGiven.Ticks - dtRef.Ticks;

            return lTicks;
        }

        /// <summary>
        /// Ticks since 0001-01-01 of the parsed value, with ParseDateTime's null, empty and failure
        /// rules.
        /// </summary>
        public static long GetInt64TicksFromDateTime(string szDateStringT)
        {
            DateTime dtGiven = ParseDateTime(szDateStringT);
            return dtGiven.Ticks;
        }

        public static long GetInt64TicksFromGivenDateTime(DateTime dtDate)
        {
            return dtDate.Ticks;
        }

        public static DateTime GetDateTimeFromDate(string szDateStringT)
        {
            DateTime dtGiven = ParseDateTime(szDateStringT);

            return dtGiven;
        }

        /// <summary>
        /// The DateTime constructor throws ArgumentOutOfRangeException for ticks outside DateTime's
        /// range; the result has Kind Unspecified.
        /// </summary>
        public static DateTime GetDateTimeFromDateTicks(long lTicks)
        {
            DateTime dtReturn = new DateTime(lTicks);

            return dtReturn;
        }

        /// <summary>
        /// Fractional days since 1970-01-01; "1970-01-02 12:00:00" gives 1.5.
        /// </summary>
        public static double GetDoubleDaysFromDateEpoch(string szDateStringT)
        {
            DateTime dtRef = new System.DateTime(1970, 1, 1, 0, 0, 0);

            DateTime dtGiven = ParseDateTime(szDateStringT);

            TimeSpan dtDifference = (dtGiven - dtRef);

            return dtDifference.TotalDays;
        }

        /// <summary>
        /// Floors the day count, so times before the epoch round down: 1969-12-31 12:00 is -0.5
        /// days and gives -1, while 1970-01-01 23:59 gives 0.
        /// </summary>
        public static int GetDaysFromDateEpoch(DateTime dtDate)
        {
            DateTime dtRef = new System.DateTime(1970, 1, 1, 0, 0, 0);

            TimeSpan tsDiff = (dtDate - dtRef);

            double dbDays = tsDiff.TotalDays;

            int nDays = Convert.ToInt32(Math.Floor(dbDays));
            return nDays;
        }

        /// <summary>
        /// Ticks elapsed since midnight of dtDate's own day, divided by 1000 and narrowed to int.
        /// Example: 00:00:01 is 10,000,000 ticks and gives 10,000; the largest result, just under
        /// 24 hours, is about 864,000,000 and fits in int.
        /// </summary>
        public static int GetTicksForDay(int nDays, DateTime dtDate)
        {
            DateTime dtStart = new DateTime(dtDate.Year, dtDate.Month, dtDate.Day, 0, 0, 0);

            long lTicks = dtDate.Ticks - dtStart.Ticks;

            int nTicks = Convert.ToInt32(lTicks / 1000);

            return nTicks;
        }


        /// <summary>
        /// Renders ticks as yyyy-MM-ddTHH:mm:ss.fff from individual fields. A 2016-06-15 00:20
        /// value with 7 ms gives "2016-06-15T00:20:00.007"; the millisecond string is cut to three
        /// characters, then padded back by D3.
        /// </summary>
        public static string GetStringFromInt64DateTicks(long lTicks)
        {
            DateTime d = new DateTime(lTicks);

            int nMs = d.Millisecond;

            string sTemp = nMs.ToString("D");
            string sMs = sTemp;

            if (sTemp.Length > 3)
            {
                sMs = sTemp.Substring(0, 3);
            }

            int nMiliseconds = int.Parse(sMs);
            int nHour = int.Parse(d.ToString("HH"));

            var sFormatted = String.Format("{0:D4}-{1:D2}-{2:D2}T{3:D2}:{4:D2}:{5:D2}.{6:D3}", d.Year, d.Month, d.Day, nHour, d.Minute, d.Second, nMiliseconds);
            return sFormatted;

        }

        /// <summary>
        /// Same layout as GetStringFromInt64DateTicks, applied directly to dtDate; Kind is not
        /// shown in the output.
        /// </summary>
        public static string GetStringFromDateTime(DateTime dtDate)
        {
            int nMs = dtDate.Millisecond;

            string sTemp = nMs.ToString("D");
            string sMs = sTemp;

            if (sTemp.Length > 3)
            {
                sMs = sTemp.Substring(0, 3);
            }

            int nMiliseconds = int.Parse(sMs);
            int nHour = int.Parse(dtDate.ToString("HH"));

            var sFormatted = String.Format("{0:D4}-{1:D2}-{2:D2}T{3:D2}:{4:D2}:{5:D2}.{6:D3}", dtDate.Year, dtDate.Month, dtDate.Day, nHour, dtDate.Minute, dtDate.Second, nMiliseconds);

            return sFormatted;

        }

        /// <summary>
        /// Date-only yyyy-MM-dd, zero-padded from the numeric fields, so the result does not depend
        /// on culture.
        /// </summary>
        public static string GetGUIStringFromDateTime(DateTime dtDate)
        {
            var sFormatted = String.Format("{0:D4}-{1:D2}-{2:D2}", dtDate.Year, dtDate.Month, dtDate.Day);

            return sFormatted;

        }



        /// <summary>
        /// Adds a fractional day count to 1970-01-01 and formats it with milliseconds; 1.5 gives
        /// "1970-01-02T12:00:00.000", and negative values step back before the epoch.
        /// </summary>
        public static string GetStringFromDateDaysEpoch(double dbDays)
        {
            TimeSpan tsTime = TimeSpan.FromDays(dbDays);
            DateTime dtRef = new System.DateTime(1970, 1, 1, 0, 0, 0);

            DateTime dtResult = dtRef.Add(tsTime);

            int nMs = dtResult.Millisecond;

            string sTemp = nMs.ToString("D");
            string sMs = sTemp;

            if (sTemp.Length > 3)
            {
                sMs = sTemp.Substring(0, 3);
            }

            int nMiliseconds = int.Parse(sMs);
            int nHour = int.Parse(dtResult.ToString("HH"));


            var sFormatted = String.Format("{0:D4}-{1:D2}-{2:D2}T{3:D2}:{4:D2}:{5:D2}.{6:D3}", dtResult.Year, dtResult.Month, dtResult.Day, nHour, dtResult.Minute, dtResult.Second, nMiliseconds);
            return sFormatted;
        }


        /// <summary>
        /// Adds whole seconds to 1970-01-01 and formats the result without milliseconds, so 90061
        /// gives "1970-01-02T01:01:01". The hour is passed already formatted as a two-digit string.
        /// </summary>
        public static string GetStringFromDateSecondsEpoch(int nSeconds)
        {
            DateTime dtRef = new System.DateTime(1970, 1, 1, 0, 0, 0);
            TimeSpan dtDiff = TimeSpan.FromSeconds(nSeconds);

            DateTime dtResult = dtRef.Add(dtDiff);

            var sFormatted = String.Format("{0:D4}-{1:D2}-{2:D2}T{3:D2}:{4:D2}:{5:D2}", dtResult.Year, dtResult.Month, dtResult.Day, dtResult.ToString("HH"), dtResult.Minute, dtResult.Second);
            return sFormatted;
        }

        /// <summary>
        /// Long-input version of GetStringFromDateSecondsEpoch with the same output layout.
        /// </summary>
        public static string GetStringFromDateLongSecondsEpoch(long lSeconds)
        {
            DateTime dtRef = new System.DateTime(1970, 1, 1, 0, 0, 0);
            TimeSpan dtDiff = TimeSpan.FromSeconds(lSeconds);

            DateTime dtResult = dtRef.Add(dtDiff);

            var sFormatted = String.Format("{0:D4}-{1:D2}-{2:D2}T{3:D2}:{4:D2}:{5:D2}", dtResult.Year, dtResult.Month, dtResult.Day, dtResult.ToString("HH"), dtResult.Minute, dtResult.Second);
            return sFormatted;
        }

        /// <summary>
        /// Returns 1970-01-01 plus nSeconds as a DateTime with Kind Unspecified.
        /// </summary>
        public static DateTime GetFromDateSecondsEpoch(int nSeconds) {
            DateTime dtRef = new System.DateTime(1970, 1, 1, 0, 0, 0);
            TimeSpan dtDiff = TimeSpan.FromSeconds(nSeconds);

            var dtResult = dtRef.Add(dtDiff);

            return dtResult;
        }

        /// <summary>
        /// DateTime counterpart of GetStringFromDateDaysEpoch, so 1.5 yields 1970-01-02 12:00.
        /// </summary>
        public static DateTime GetFromDateDaysDoubleEpoch(double dbDays) {
            TimeSpan tsTime = TimeSpan.FromDays(dbDays);
            DateTime dtRef = new System.DateTime(1970, 1, 1, 0, 0, 0);

            DateTime dtResult = dtRef.Add(tsTime);

            return dtResult;
        }

        /// <summary>
        /// Returns ticks since 1970-01-01, the same computation as GetLongSecondsFromDateEpoch.
        /// </summary>
        public static long GetSecondsFromDateEpoch(string szDateStringT)
        {
            DateTime dtRef = new System.DateTime(1970, 1, 1, 0, 0, 0);

            DateTime dtGiven = ParseDateTime(szDateStringT);

            long lTicks = dtGiven.Ticks - dtRef.Ticks;

            return lTicks;
        }

        /// <summary>
        /// Like GetSecondsFromDateEpoch, but returns -1 when the parsed year is 1970, so
        /// unparseable text can be told apart from a real offset; null or empty input still yields
        /// the offset of the current time.
        /// </summary>
        public static long GetSecondsFromEpoch(string szDateStringT)
        {
            DateTime dtRef = new System.DateTime(1970, 1, 1, 0, 0, 0);
            DateTime dtGiven = ParseDateTime(szDateStringT);

            if (dtGiven.Year == 1970)
            {
                return -1;
            }

            long lTicks = dtGiven.Ticks - dtRef.Ticks;

            return lTicks;
        }
        /// <summary>
        /// Decimal string of the tick offset from GetSecondsFromDateEpoch; unparseable text gives
        /// "0" because the failure value equals the reference date.
        /// </summary>
        public static string GetDateFromTemporary(string sTemp)
        {
            string sFormattedForServer = GetSecondsFromDateEpoch(sTemp).ToString("d");
            return sFormattedForServer;
        }
    }
}
