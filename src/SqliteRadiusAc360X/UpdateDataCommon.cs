/*
 * Holds an HTTP progress record, with a message, two length counts and a percent, in a shared
 * static field; SendProgress has an empty body.
 */
namespace RenreRix.SqliteRadiusAc360X
{
    public class UpdateDataCommon
    {
        public struct HTTP_PROGRESS
        {
            public string sMessage;
            public int nWSALength;
            public int nContentLength;
            public double dbPercent;
        }

        public static HTTP_PROGRESS mg_hpGlobalProgress;

        public UpdateDataCommon()
        { }

        public static void SendProgress(HTTP_PROGRESS hpProgress)
        {
        }
    }
}
