/*
 * Writes API log lines to the database as OrderProcessingLog rows through a shared in-memory
 * queue. Each LogInfo, LogWarning or LogError call opens a user context from the caller's
 * identity, builds a message prefixed with the level and the time elapsed since startup, and hands
 * it to BacklogCheck. BacklogCheck queues the item. If no other thread is already flushing, it
 * writes every queued item that shares this context's connection and removes those items once
 * SaveChanges succeeds. An item whose writer found the flush busy waits for a later call on the
 * same connection.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Claims;
using System.Threading;
using RenreRix.Models;

namespace RenreRix
{
    public class OPLogger
    {
        /// <summary>
        /// Shared across all threads; guarded by locking the list itself, it holds entries until a
        /// flush for their connection succeeds.
        /// </summary>
        private static List<OPLoggerItem> _logList = new List<OPLoggerItem>();

        private static object locker = new Object();

        /// <summary>
        /// 0 when idle and 1 while a thread owns the flush; it is set with CompareExchange and
        /// restored with Decrement.
        /// </summary>
        private static int _lockFlag = 0;

        /// <summary>
        /// Reference point for the elapsed prefix, set when the class's static fields are
        /// initialised.
        /// </summary>
        public static DateTime applicationStart = DateTime.UtcNow;

        public static void LogInfo(ClaimsIdentity identity,
            string sTag, string sFormat, params object[] args)
        {
            using (ERPContext _db = ERPContext.CreateUserContext(identity))
            {
                string sTimeComponent = makeElapsedComponent();
                string sCurrentTime = makeTimeComponent();

                // The prefix is joined on before string.Format runs, so placeholders such as {0}
                // in sFormat take args. Example: elapsed "0:2:3.45 ", tag "Save", format "id {0}"
                // and arg 7 give "API INFO: 0:2:3.45 Save id 7".
                string sMessageTmp = "API INFO: " + sTimeComponent + sTag + " " + sFormat;
                string sMessage = string.Format(sMessageTmp, args);

                OPLoggerItem opformat = new OPLoggerItem
                {
                    sMessage = sMessage,
                    sTimeComponent = sTimeComponent,
                    sCurrentTime = sCurrentTime,
                    sLogTag = sTag,
                    Updated = System.DateTime.UtcNow
                };

                // Passes the still-open context; the using block disposes it only after any flush
                // this call triggers has finished.
                BacklogCheck(opformat, _db);
            }
        }

        public static void LogWarning(ClaimsIdentity identity,
            string sTag, string sFormat, params object[] args)
        {
            using (ERPContext _db = ERPContext.CreateUserContext(identity))
            {
                string sTimeComponent = makeElapsedComponent();
                string sCurrentTime = makeTimeComponent();

                string sMessageTmp = "API WARNING: " + sTimeComponent + sTag + " " + sFormat;
                string sMessage = string.Format(sMessageTmp, args);
                OPLoggerItem opformat = new OPLoggerItem
                {
                    sMessage = sMessage,
                    sTimeComponent = sTimeComponent,
                    sCurrentTime = sCurrentTime,
                    sLogTag = sTag,
                    Updated = System.DateTime.UtcNow
                };

                BacklogCheck(opformat, _db);
            }
        }

        public static void LogError(ClaimsIdentity identity,
            string sTag, string sFormat, params object[] args)
        {
            using (ERPContext _db = ERPContext.CreateUserContext(identity))
            {
                string sTimeComponent = makeElapsedComponent();
                string sCurrentTime = makeTimeComponent();

                string sMessageTmp = "API ERROR: " + sTimeComponent + sTag + " " + sFormat;
                string sMessage = string.Format(sMessageTmp, args);
                OPLoggerItem opformat = new OPLoggerItem
                {
                    sMessage = sMessage,
                    sTimeComponent = sTimeComponent,
                    sCurrentTime = sCurrentTime,
                    sLogTag = sTag,
                    Updated = System.DateTime.UtcNow
                };
                BacklogCheck(opformat, _db);
            }
        }

        private static void BacklogCheck(OPLoggerItem opFormatted, ERPContext db)
        {
            // Records who logged and on which connection; the connection later decides which
            // queued items this call may write.
            opFormatted.sLoginUser = db?.LoginUser;
            opFormatted.sDbConnection = db?.DbConnection;
            lock (_logList)
            {
                _logList.Add(opFormatted);
            }

            // Only the thread that switches the flag from 0 to 1 flushes; others return at once
            // and leave their item queued.
            if (Interlocked.CompareExchange(ref _lockFlag, 1, 0) == 0)
            {
                try
                {
                    // Second guard on locker; if it is held, the flush is skipped, but the outer
                    // finally still resets the flag.
                    if (System.Threading.Monitor.TryEnter(locker))
                    {
                        try
                        {
                            List<OPLoggerItem> backlog;
                            lock (_logList)
                            {
                                // Copies the matching items under the lock so other threads can
                                // keep adding while rows are built.
                                backlog = _logList.FindAll(item => item.sDbConnection == db.DbConnection);
                            }
                            foreach (OPLoggerItem item in backlog)
                            {
                                OrderProcessingLog log = new OrderProcessingLog();

                                log.ID = Guid.NewGuid();
                                // The identifier is "API-" plus the wall-clock time, e.g.
                                // "API-14:05:09:0045 " with its trailing space.
                                log.Identifier = "API-" + item.sCurrentTime;

                                log.Name = item.sLoginUser;
                                log.IsActive = true;
                                log.CreatedAgent = (int)ERPContext.UpdateSource.WebAPI;
                                log.TimeCreated = item.Updated;
                                log.CreatedSource = item.sLoginUser;
                                log.ModifiedAgent = (int)ERPContext.UpdateSource.WebAPI;
                                log.TimeModified = item.Updated;
                                log.ModifiedSource = item.sLoginUser;

                                // Every row gets this status whatever level produced the message;
                                // the level survives only in the Notes text.
                                log.Status = (int)BelraTro.Models.OrderProcessingLog.ProcessLogStatus.ProcessLogStatusError;
                                log.EventCode = item.sLogTag;
                                log.EventTime = item.sTimeComponent;
                                log.Notes = item.sMessage;

                                db.Add(log);
                            }
                            // One save covers the whole batch; if it throws, nothing is removed,
                            // so the items are retried on a later flush.
                            db.SaveChanges();

                            lock (_logList)
                            {
                                // Removes exactly the flushed instances by reference; items added
                                // during the save stay queued.
                                _logList.RemoveAll(backlog.Contains);
                            }
                        }
                        catch (Exception)
                        {
                            // Any failure while building or saving reaches the caller as an HTTP
                            // 500 StatusCodeException, without the original exception attached.
                            throw new StatusCodeException(HttpStatusCode.InternalServerError);
                        }
                        finally
                        {
                            System.Threading.Monitor.Exit(locker);
                        }
                    }
                }
                finally
                {
                    // Returns the flag from 1 to 0 so the next caller can flush.
                    Interlocked.Decrement(ref _lockFlag);
                }
            }
        }

        /// <summary>
        /// Wall-clock UTC time as HH:mm:ss plus four-digit milliseconds and a trailing space, e.g.
        /// 45 ms gives "14:05:09:0045 ".
        /// </summary>
        private static string makeTimeComponent()
        {
            string sPrefix = "";

            var tempTime = DateTime.UtcNow;
            sPrefix = tempTime.Hour.ToString("D2");
            sPrefix += ":";
            sPrefix += tempTime.Minute.ToString("D2");
            sPrefix += ":";
            sPrefix += tempTime.Second.ToString("D2");
            sPrefix += ":";
            sPrefix += tempTime.Millisecond.ToString("D4");
            sPrefix += " ";

            return sPrefix;
        }

        /// <summary>
        /// Time since applicationStart with unpadded fields: total hours (which can exceed 23),
        /// minutes, seconds and milliseconds. Example: 1 h 2 min 3.045 s gives "1:2:3.45 ".
        /// </summary>
        private static string makeElapsedComponent()
        {
            string sPrefix = "";


            var apptick = DateTime.UtcNow;

            TimeSpan tickdiff = apptick - applicationStart;

            sPrefix = ((int)tickdiff.TotalHours).ToString("D");
            sPrefix += ":";
            sPrefix += tickdiff.Minutes.ToString("D");
            sPrefix += ":";
            sPrefix += tickdiff.Seconds.ToString("D");
            sPrefix += ".";
            sPrefix += tickdiff.Milliseconds.ToString("D");
            sPrefix += " ";

            return sPrefix;
        }

        /// <summary>
        /// Current UTC time in the sortable "s" pattern yyyy-MM-ddTHH:mm:ss, with no zone suffix.
        /// </summary>
        public static string FormulateDate()
        {
            DateTime dateTime = DateTime.UtcNow;
            return dateTime.ToString("s");
        }

        public static string FormulateDateGiven(DateTime dtGiven)
        {
            return dtGiven.ToString("s");
        }
    }

    /// <summary>
    /// One queued log line; the constructor sets empty strings and stamps Updated, while sLoginUser
    /// and sDbConnection stay null until BacklogCheck fills them.
    /// </summary>
    public class OPLoggerItem
    {
        public string sMessage { get; set; }
        public string sTimeComponent { get; set; }
        public string sCurrentTime { get; set; }
        public string sLogTag { get; set; }
        public string sLoginUser { get; set; }
        public string sDbConnection { get; set; }
        public DateTime Updated { get; set; }

        public OPLoggerItem()
        {
            sMessage = string.Empty;
            sTimeComponent = string.Empty;
            sCurrentTime = string.Empty;
            sLogTag = string.Empty;
            Updated = System.DateTime.UtcNow;
        }
    }
}
