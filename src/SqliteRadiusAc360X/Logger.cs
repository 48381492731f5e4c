/*
 * Static logging entry points that take a tag, a format string and arguments; each body is empty,
 * so a call returns without recording anything.
 */
namespace RenreRix.SqliteRadiusAc360X
{
    public class Logger
    {
        public static void LogInfo(string sTag, string sFormat, params
            object[] args)
        {
        }

        public static void LogInfoRecord(string sTag, string sFormat, params
            object[] args)
        {
        }

        public static void LogWarning(string sTag, string sFormat, params object[] args)
        {
        }

        public static void LogErrorOnly(string sTag, string sFormat, params
            object[] args)
        {
        }
    }
}
