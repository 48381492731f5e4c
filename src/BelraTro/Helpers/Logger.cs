/*
 * Static logging helpers that compose a message line from a level prefix, the time elapsed since a
 * shared start stamp, the tag and the format text. Each Log method calls makeElapsedComponent,
 * which reads the static applicationStart field.
 */
using System;
using Microsoft.Extensions;
using Microsoft.Extensions.Primitives;

namespace BelraTro.Helpers
{
    public class Logger
    {
        /// <summary>
        /// Set once when the static fields initialize; every elapsed value is measured from it.
        /// </summary>
        private static DateTime applicationStart = DateTime.UtcNow;

        public Logger()
        {
        }
        
        /// <summary>
        /// Uses only the Hours, Minutes, Seconds and Milliseconds components with no padding, so
        /// whole days are dropped. For example, 1 h 2 min 3.045 s renders as "1:2:3.45 " with a
        /// trailing space.
        /// </summary>
        private static string makeElapsedComponent()
        {
            DateTime now = DateTime.UtcNow;
            TimeSpan deltaBetweenLogTime = now - applicationStart;
            string szFormatted = deltaBetweenLogTime.Hours.ToString("D");
            szFormatted += ":";
            szFormatted += deltaBetweenLogTime.Minutes.ToString("D");
            szFormatted += ":";
            szFormatted += deltaBetweenLogTime.Seconds.ToString("D");
            szFormatted += ".";
            szFormatted += deltaBetweenLogTime.Milliseconds.ToString("D");
            szFormatted += " ";
            return szFormatted;
        }

        public static void LogError(string sTag, string sFormat, params object[] args)
        {
            // The line takes the form "ERROR: " + elapsed + tag + " " + sFormat, with sFormat
            // appended as given.
            string szOutput = "ERROR: ";
            string szDeltaInTime = makeElapsedComponent();
            szOutput += szDeltaInTime;
            szOutput += sTag;
            szOutput += " ";
            szOutput += sFormat;
        }

        public static void LogInfo(string sTag, string sFormat, params object[] args)
        {
            string szOutput = "INFO: ";
            string szDeltaInTime = makeElapsedComponent();
            szOutput += szDeltaInTime;
            szOutput += sTag;
            szOutput += " ";
            szOutput += sFormat;
        }

        public static void LogWarning(string sTag, string sFormat, params object[] args)
        {
            string szOutput = "WARNING: ";
            string szDeltaInTime = makeElapsedComponent();
            szOutput += szDeltaInTime;
            szOutput += sTag;
            szOutput += " ";
            szOutput += sFormat;
        }

    }
}
