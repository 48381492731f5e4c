/*
 * Static date helpers that parse loosely formatted date strings and convert between DateTime
 * values, tick counts, epoch offsets and display strings. ParseDateTime is the hub: most
 * string-taking helpers call it, so null or empty input means the current UTC time and an
 * unparseable string becomes midnight at the start of 1970. Several helpers test Year == 1970 to
 * detect that fallback and return an empty string, false or -1 instead. The epoch arithmetic uses
 * an Unspecified-kind midnight and does no time zone conversion. The three Date comparisons look
 * only at calendar year, month and day.
 */
using System;
using System.Globalization;

namespace RenreRix.SqliteRadiusAc360X
{
    public class LQDate
    {
        /// <summary>
        /// Reads dateA's components in its own offset and dateB's as stored, with no conversion
        /// between them, and ignores the time of day.
        /// </summary>
        public static bool DateEqual(DateTimeOffset dateA, DateTime dateB)
        {
            if ((dateA.Year == dateB.Year) && (dateA.Month == dateB.Month) && 
                (dateA.Day == dateB.Day))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Strict day-level comparison: the same day gives false; otherwise the year decides, then
        /// the month, then the day. Example: same year, with dateA in March and dateB in February,
        /// gives true whatever the days are.
        /// </summary>
        public static bool DateGreaterThan(DateTimeOffset dateA, DateTime dateB)
        {
            if ((dateA.Year == dateB.Year) && (dateA.Month == dateB.Month) &&
                (dateA.Day == dateB.Day))
            {
                return false;
            }

            if (dateA.Year > dateB.Year)
            {
                return true;
            }

            if (dateA.Year == dateB.Year)
            {
                if (dateA.Month > dateB.Month)
                {
                    return true;
                }
                
                if (dateA.Month == dateB.Month) 
                {
                    if (dateA.Day > dateB.Day)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Mirror of DateGreaterThan with the inequalities reversed; same-day pairs also give
        /// false.
        /// </summary>
        public static bool DateLessThan(DateTimeOffset dateA, DateTime dateB)
        {
            if ((dateA.Year == dateB.Year) && (dateA.Month == dateB.Month) &&
                (dateA.Day == dateB.Day))
            {
                return false;
            }

            if (dateA.Year < dateB.Year)
            {
                return true;
            }

            if (dateA.Year == dateB.Year)
            {
                if (dateA.Month < dateB.Month)
                {
                    return true;
                }

                if (dateA.Month == dateB.Month)
                {
                    if (dateA.Day < dateB.Day)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Null and empty input both yield the current UTC time rather than the failure value.
        /// </summary>
        public static DateTime ParseDateTime(string sDateStringT)
        {
            if (sDateStringT == null)
            {
                return DateTime.UtcNow;
            }

            if (sDateStringT.Length == 0)
            {
                return DateTime.UtcNow;
            }

            DateTime time;

            // Formats are tried in this order, and the first exact match wins; invariant culture
            // fixes month names, day names and AM/PM to English. An input with a different
            // fraction length, such as four digits after the seconds, matches none.
            if (
                (DateTime.TryParseExact(sDateStringT, "MMM d yyyy h:mmtt", CultureInfo.InvariantCulture, DateTimeStyles.None, out time) == false) &&
                (DateTime.TryParseExact(sDateStringT, "MMM d yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out time) == false) && 
                (DateTime.TryParseExact(sDateStringT, "M/d/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out time) == false) &&
                (DateTime.TryParseExact(sDateStringT, "MMMM d yyyy HH:mm:ss.fff", CultureInfo.InvariantCulture, DateTimeStyles.None, out time) == false) && 
                (DateTime.TryParseExact(sDateStringT, "yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture, DateTimeStyles.None, out time) == false) && 
                (DateTime.TryParseExact(sDateStringT, "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture, DateTimeStyles.None, out time) == false) && 
                (DateTime.TryParseExact(sDateStringT, "MMMM d yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out time) == false) && 
                (DateTime.TryParseExact(sDateStringT, "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out time) == false) && 
                (DateTime.TryParseExact(sDateStringT, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out time) == false) && 
                (DateTime.TryParseExact(sDateStringT, "dddd MMMM d, yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out time) == false) && 
                (DateTime.TryParseExact(sDateStringT, "yyyy-MM-ddTHH:mm:ss.ff", CultureInfo.InvariantCulture, DateTimeStyles.None, out time) == false) && 
                (DateTime.TryParseExact(sDateStringT, "yyyy-MM-ddTHH:mm:ss.f", CultureInfo.InvariantCulture, DateTimeStyles.None, out time) == false)
                ) 
            {
                // Fallback marker with Kind Unspecified; callers test Year == 1970 for it, so a
                // real input falling in 1970 is handled the same way.
                time = new DateTime(1970, 1, 1, 0, 0, 0);
                return time;
            }

            return time;
        }

        /// <summary>
        /// Fills the ref strings with unpadded numbers, e.g. 9 o'clock gives "9" not "09", and the
        /// weekday as its English enum name such as "Monday"; only timevGiven is read.
        /// </summary>
        public static void GetDateTimeValues(ref string sYear, ref 
            string sMonDay, ref string sMonth, ref string sWeekDay, ref 
            string sHour, ref string sMin, ref string sSec, DateTime timevGiven)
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
        /// Any number outside 1 to 12, including 0, falls to the default and yields "Jan".
        /// </summary>
        private static string getShortMonthFromInt(int nMonth)
        {
            switch (nMonth)
            {
                default:
                    return "Jan";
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
            }
        }

        public static string MonthShortName(int nMonth)
        {
            return getShortMonthFromInt(nMonth);
        }

        public static string GetTimeNowGiven(string sDateGiven)
        {
            DateTime tmpTime;
            if (sDateGiven == null)
            {
                tmpTime = DateTime.UtcNow;
            }
            else
            {
                if (sDateGiven.Length == 0)
                {
                    tmpTime = DateTime.UtcNow;
                }
                else
                {
                    tmpTime = ParseDateTime(sDateGiven);
                }
            }

            // Parsing the 12-hour "hh" text and printing it again drops the leading zero. Example:
            // 21:05 gives "9", then "05" and the current culture's designator, so "9:05PM" under
            // an English culture; an unparseable input gives "12:00AM".
            string hour = int.Parse(tmpTime.ToString("hh")).ToString();
            string sAMPMStr = tmpTime.ToString("tt");
            string sTime = hour;
            sTime += ":";
            sTime += tmpTime.ToString("mm");
            sTime += sAMPMStr;

            return sTime;
        }

        /// <summary>
        /// Builds "Mon d, yyyy" with the English short month, e.g. month 3 and day 5 give "Mar 5, "
        /// followed by the year; any exception returns an empty string.
        /// </summary>
        public static string GetShortDateNow(string sDateGiven)
        {
            DateTime tmpTime;
            if (sDateGiven == null)
            {
                tmpTime = DateTime.UtcNow;
            }
            else
            {
                if (sDateGiven.Length == 0)
                {
                    tmpTime = DateTime.UtcNow;
                }
                else
                {
                    tmpTime = ParseDateTime(sDateGiven);
                }
            }


            string sDate = "";

            try
            {
                sDate = MonthShortName(tmpTime.Month);

                sDate += " ";
                sDate += tmpTime.Day.ToString("d");

                sDate += ", ";
                sDate += tmpTime.Year.ToString("d");
            }
            catch (Exception)
            {
                sDate = "";
            }

            return sDate;
        }

        /// <summary>
        /// Today's UTC date as unpadded M/d/yyyy, e.g. month 3 and day 5 give "3/5/" followed by
        /// the year.
        /// </summary>
        public static string GetDateNow()
        {
            string sDate = "";

            var tmpTime = DateTime.UtcNow;

            sDate = tmpTime.Month.ToString("d");
            sDate += "/";
            sDate += tmpTime.Day.ToString("d");
            sDate += "/";
            sDate += tmpTime.Year.ToString("d");

            return sDate;
        }

        /// <summary>
        /// Same 12-hour format as GetTimeNowGiven, applied to the current UTC time.
        /// </summary>
        public static string GetTimeNow()
        {
            DateTime tmpTime = DateTime.UtcNow;

            string hour = int.Parse(tmpTime.ToString("hh")).ToString();
            string sAMPMStr = tmpTime.ToString("tt");

            string sTime = hour;
            sTime += ":";
            sTime += tmpTime.ToString("mm");
            sTime += sAMPMStr;

            return sTime;
        }

        public static string GetGeneralDateFromTicks(long lTicks)
        {
            string sDateString = "";
            DateTime tempTime = GetDateTimeFromDateTicks(lTicks);

            // Hours 0 to 11 print AM with 0 shown as 12, e.g. 00:07 gives "12:07 AM". Hours 12 to
            // 23 print PM, with 13 to 23 reduced by 12, so 13:30 gives "1:30 PM" and 12:15 stays
            // "12:15 PM"; the date fields are zero-padded, the hour is not.
            if (tempTime.Hour < 12)
            {
                sDateString = String.Format(
                    "{0:D2}/{1:D2}/{2:D4} @ {3:D}:{4:D2} AM",
                    tempTime.Month, tempTime.Day, tempTime.Year, tempTime.Hour == 0 ? 12 : tempTime.Hour, 
                    tempTime.Minute);
            }
            else
            {
                int tmpHour = tempTime.Hour;
                if (tmpHour > 12)
                {
                    tmpHour = tempTime.Hour - 12;
                }

                sDateString = String.Format(
                    "{0:D2}/{1:D2}/{2:D4} @ {3:D}:{4:D2} PM",
                    tempTime.Month, tempTime.Day, tempTime.Year, tmpHour, 
                    tempTime.Minute);
            }

            return sDateString;
        }

        public static string ChangeDateFormatUsingEpoch(string sDateStringT)
        {
            string sDateString = "";
            DateTime tempTime = ParseDateTime(sDateStringT);

            // Returns "" for the fallback; null or empty input formats today's UTC date, and "/"
            // prints as the current culture's date separator.
            if (tempTime.Year == 1970)
            {
                // invalidate date
                return "";
            }

            sDateString = tempTime.ToString("MM/dd/yyyy");

            return sDateString;
        }

        public static string ChangeAltDateFormatUsingEpoch(string sDateStringT)
        {
            string sDateString = "";
            DateTime tempTime = ParseDateTime(sDateStringT);

            if (tempTime.Year == 1970)
            {
                // invalidate date
                return "";
            }

            // The "R" pattern appends GMT but does not convert the value, so the parsed time is
            // labelled GMT as it stands.
            sDateString = tempTime.ToString("R");

            return sDateString;
        }


        /// <summary>
        /// Returns false when either string hits the fallback; otherwise it compares full date and
        /// time by ticks regardless of Kind, and null or empty strings each read the clock
        /// separately.
        /// </summary>
        public static bool CompareDateTimes_A_greaterthan_equal_B(string sDateA, string sDateB)
        {
            DateTime timeA = ParseDateTime(sDateA);

            if (timeA.Year == 1970)
            {
                // invalidate date
                return false;
            }

            DateTime timeB = ParseDateTime(sDateB);

            if (timeB.Year == 1970)
            {
                // invalidate date
                return false;
            }

            if (timeA.CompareTo(timeB) >= 0)
            {
                return true;
            }

            return false;
        }

        public static int GetIntSecondsFromDateEpoch(string szDateStringT)
        {
            DateTime dt2 = new DateTime(1970, 1, 1, 0, 0, 0);
            // Divides the tick difference by 10,000,000 ticks per second, truncating toward zero,
            // and the fallback gives 0. Example: one day and one second after the epoch gives
            // 86401.
            return (int)((ParseDateTime(szDateStringT).Ticks - dt2.Ticks) / TimeSpan.TicksPerSecond);
        }

        /// <summary>
        /// Returns the raw difference in 100-nanosecond ticks without dividing down; one second is
        /// 10,000,000.
        /// </summary>
        public static long GetLongSecondsFromDateEpoch(string szDateStringT)
        {
            DateTime dt2 = new DateTime(1970, 1, 1, 0, 0, 0);
            return ParseDateTime(szDateStringT).Ticks - dt2.Ticks;
        }

        /// <summary>
        /// Ticks since DateTime.MinValue for the parsed value, or for now when the input is null or
        /// empty.
        /// </summary>
        public static long GetInt64TicksFromDateTime(string szDateStringT)
        {
            return ParseDateTime(szDateStringT).Ticks;
        }

        public static DateTime GetDateTimeFromDate(string szDateStringT)
        {
            return ParseDateTime(szDateStringT);
        }
        /// <summary>
        /// Kind is Unspecified; ticks outside the DateTime range make the constructor throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static DateTime GetDateTimeFromDateTicks(long lTicks)
        {
            DateTime dt2 = new DateTime(lTicks);
            return dt2;
        }

        /// <summary>
        /// Fractional days since the epoch midnight, e.g. 36 hours after it gives 1.5; the fallback
        /// gives 0.
        /// </summary>
        public static double GetDoubleDaysFromDateEpoch(string szDateStringT)
        {
            DateTime dt2 = new DateTime(1970, 1, 1, 0, 0, 0);
            DateTime dt1 = ParseDateTime(szDateStringT);
            return (dt1 - dt2).TotalDays;
        }

        public static int GetDaysFromDateEpoch(DateTime dtDate)
        {
            DateTime dt2 =
                new DateTime(1970, 1, 1, 0, 0, 0);

            TimeSpan dateDiff = dtDate - dt2;
            double days = dateDiff.TotalDays;

            // Flooring makes times before the epoch round down, e.g. -0.5 days gives -1.
            return Convert.ToInt32(Math.Floor(days));
        }

        /// <summary>
        /// Time since midnight of dtDate in ticks divided by 1000, i.e. units of 100 microseconds;
        /// nDays does not enter the result. Example: 01:00 is 36,000,000,000 ticks and gives
        /// 36,000,000, and a whole day stays within int at 864,000,000.
        /// </summary>
        public static int GetTicksForDay(int nDays, DateTime dtDate)
        {
            DateTime dayBeginning =
                new DateTime(dtDate.Year, dtDate.Month, dtDate.Day, 0, 0, 0);
            long diffTicks = dtDate.Ticks - dayBeginning.Ticks;

            return Convert.ToInt32((diffTicks / 1000));
        }

        public static string GetStringFromInt64DateTicks(long lTicks)
        {
            DateTime dt2 = new DateTime(lTicks);

            int tmpMilli = dt2.Millisecond;
            string sMil = tmpMilli.ToString("D");
            string sMill = sMil;
            if (sMil.Length > 3)
            {
                sMill = sMil.Substring(0, 3);
            }
            var nMilli = int.Parse(sMill);

            var nHour = int.Parse(dt2.ToString("HH"));

            // Every field is zero-padded, e.g. 13:05:09 with 45 ms gives "T13:05:09.045";
            // Millisecond runs 0 to 999, so it always prints as three digits.
            string szDateComponent = String.Format(
                "{0:D4}-{1:D2}-{2:D2}T{3:D2}:{4:D2}:{5:D2}.{6:D3}",
                dt2.Year, dt2.Month, dt2.Day,
                nHour, dt2.Minute, dt2.Second, nMilli);

            return szDateComponent;
        }

        /// <summary>
        /// Same padded yyyy-MM-ddTHH:mm:ss.fff layout as GetStringFromInt64DateTicks, applied to a
        /// DateTime directly.
        /// </summary>
        public static string GetStringFromDateTime(DateTime dtDate)
        {
            int tmpMilli = dtDate.Millisecond;
            string sMil = tmpMilli.ToString("D");
            string sMill = sMil;
            if (sMil.Length > 3)
            {
                sMill = sMil.Substring(0, 3);
            }
            var nMilli = int.Parse(sMill);
            var nHour = int.Parse(dtDate.ToString("HH"));

            string szDateComponent = String.Format(
            "{0:D4}-{1:D2}-{2:D2}T{3:D2}:{4:D2}:{5:D2}.{6:D3}",
            dtDate.Year, dtDate.Month, dtDate.Day,
            nHour, dtDate.Minute, dtDate.Second, nMilli);

            return szDateComponent;
        }

        /// <summary>
        /// Returns date in "yyyy-MM-dd" form
        /// </summary>
        /// <param name="dtDate">DateTime to work with</param>
        /// <returns></returns>
        public static string GetGUIStringFromDateTime(DateTime dtDate)
        {
            string szDateComponent = String.Format(
                "{0:D4}-{1:D2}-{2:D2}",
                dtDate.Year, dtDate.Month, dtDate.Day);

            return szDateComponent;
        }

        public static string GetStringFromDateDaysEpoch(double dbDays)
        {
            TimeSpan elapsedTime = TimeSpan.FromDays(dbDays);
            DateTime ms_epoch = new DateTime(
                1970, 1, 1, 0, 0, 0);

            // Adds dbDays to the epoch midnight, e.g. 1.5 gives noon on the following day, printed
            // as "T12:00:00.000".
            DateTime time = ms_epoch.Add(elapsedTime);

            int tmpMilli = time.Millisecond;
            string sMil = tmpMilli.ToString("D");
            string sMill = sMil;
            if (sMil.Length > 3)
            {
                sMill = sMil.Substring(0, 3);
            }
            var nMilli = int.Parse(sMill);
            var nHour = int.Parse(time.ToString("HH"));

            string szDateComponent = String.Format(
            "{0:D4}-{1:D2}-{2:D2}T{3:D2}:{4:D2}:{5:D2}.{6:D3}",
            time.Year, time.Month, time.Day,
            nHour, time.Minute, time.Second, nMilli);

            return szDateComponent;
        }

        public static string GetStringFromDateSecondsEpoch(int nSeconds)
        {
            DateTime ms_epoch =
                new DateTime(1970, 1, 1, 0, 0, 0);
            TimeSpan elapsedTime = TimeSpan.FromSeconds(nSeconds);
            DateTime time = ms_epoch.Add(elapsedTime);

            // No milliseconds here; the hour goes in as the two-digit "HH" string, which the D2
            // specifier leaves as it is. Example: 3661 seconds gives "T01:01:01" on the epoch day.
            string szDateComponent = String.Format(
            "{0:D4}-{1:D2}-{2:D2}T{3:D2}:{4:D2}:{5:D2}",
            time.Year, time.Month, time.Day,
            time.ToString("HH"), time.Minute, time.Second);

            return szDateComponent;
        }

        /// <summary>
        /// Long-valued variant with the same layout as GetStringFromDateSecondsEpoch.
        /// </summary>
        public static string GetStringFromDateLongSecondsEpoch(long lSeconds)
        {
            DateTime ms_epoch =
                new DateTime(1970, 1, 1, 0, 0, 0);
            TimeSpan elapsedTime = TimeSpan.FromSeconds(lSeconds);
            DateTime time = ms_epoch.Add(elapsedTime);

            string szDateComponent = String.Format(
            "{0:D4}-{1:D2}-{2:D2}T{3:D2}:{4:D2}:{5:D2}",
            time.Year, time.Month, time.Day,
            time.ToString("HH"), time.Minute, time.Second);

            return szDateComponent;
        }

        /// <summary>
        /// Epoch midnight plus nSeconds as an Unspecified-kind DateTime; negative values land
        /// before it.
        /// </summary>
        public static DateTime GetFromDateSecondsEpoch(int nSeconds)
        {
            DateTime ms_epoch =
                new DateTime(1970, 1, 1, 0, 0, 0);
            TimeSpan elapsedTime = TimeSpan.FromSeconds(nSeconds);

            return ms_epoch.Add(elapsedTime);
        }

        public static DateTime GetFromDateDaysDoubleEpoch(double dbDays)
        {
            DateTime ms_epoch =
                new DateTime(1970, 1, 1, 0, 0, 0);
            TimeSpan elapsedTime = TimeSpan.FromDays(dbDays);

            return ms_epoch.Add(elapsedTime);
        }

        public static long GetSecondsFromDateEpoch(string szDateStringT)
        {
            DateTime dt2 = new DateTime(1970, 1, 1, 0, 0, 0);
            // Same tick difference as GetLongSecondsFromDateEpoch, with the fallback giving 0.
            return ParseDateTime(szDateStringT).Ticks - dt2.Ticks;
        }

        public static long GetSecondsFromEpoch(string szDateStringT)
        {
            DateTime dt2 = new DateTime(1970, 1, 1, 0, 0, 0);
            DateTime dt = ParseDateTime(szDateStringT);

            // Gives -1 for the fallback; a success value is also a tick count, not seconds.
            if (dt.Year == 1970)
            {
                return -1;
            }
            return dt.Ticks - dt2.Ticks;
        }

        public static string GetDateFromTemporary(string sTemp)
        {
            // Prints the tick difference as a plain decimal string, e.g. one second after the
            // epoch gives "10000000".
            string nEpoch = GetSecondsFromDateEpoch(sTemp).ToString("d");

            return nEpoch;
        }
    }
}
