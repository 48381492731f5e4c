/*
 * Tracks SQLite database files that are built in the background for each signed-in user, and hands
 * each file back once it is ready. The shared state is a process-wide static list of
 * Sqlite3ZippedEntry records. AddBlankNow adds a timestamped blank entry when a build starts, and
 * FillFilenames writes the file path and base name into that user's newest entry when the build
 * ends. The Internal* methods, which derived controllers call, either report readiness or stream
 * the file, then delete it from disk and drop the user's entries. A user is matched by equal Name
 * and NameIdentifier claim values, and an entry counts only within one hour of its UTC save time;
 * the list is read and changed under the static locker, and the scanning helpers are called here
 * from inside that lock.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;

using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;

using RenreRix.Models;
using System.Security.Claims;
using System.IO;
using System.IO.Compression;

namespace RenreRix.Controllers
{
    /// <summary>
    /// One build request: the identity that asked for it, the full path of the produced file
    /// (sFilename), the name the file is given inside downloads (sFilenameBase), and the UTC start
    /// time as text. An empty sFilenameBase means the build has not written its result yet.
    /// </summary>
    public class Sqlite3ZippedEntry
    {
        public ClaimsIdentity identity { get; set; }
        public String sFilename { get; set; }
        public String sFilenameBase { get; set; }

        public String sDateTimeSaved { get; set; }
        /// <summary>
        /// Defaults are empty strings rather than null, so a blank entry takes the "not ready"
        /// paths in the retrieval methods instead of their null fall-through to BadRequest.
        /// </summary>
        public Sqlite3ZippedEntry()
        {
            identity = null;
            sFilename = "";
            sFilenameBase = "";
            sDateTimeSaved = "";
        }
    }

    public class Sqlite3ZipController : ControllerBase
    {
        /// <summary>
        /// Tag passed to OPLogger so that log lines from this class can be told apart.
        /// </summary>
        private static string TAG = "Sqlite3ZipController";

        public String m_sExceptionMessage;

        /// <summary>
        /// Shared by every controller instance and request in the process, and null until the first
        /// AddBlankNow. Entries are appended in request order, so for one user a higher index is a
        /// newer build. Every access to it in this file happens while locker is held.
        /// </summary>
        private static List<Sqlite3ZippedEntry> mg_vsEntryCompleted;
        private static String FILECREATIONCOMPLETED = "File Creation Completed";
        /// <summary>
        /// Sent as the 200 body whenever there is no finished file to report, including before any
        /// build was ever started.
        /// </summary>
        private static String FILENAME_WAS_EMPTY = "FileName_Was_Empty";

        /// <summary>
        /// Guards mg_vsEntryCompleted. Monitor locks are re-entrant, so the helper methods called
        /// while this lock is held do not block their own thread.
        /// </summary>
        private static object locker = new object();

        /// <summary>
        /// Creates the list on first use and appends a blank entry for this identity, stamped with
        /// the current UTC time. A user who starts several builds gets several entries, and the
        /// newest is last.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        public void AddBlankNow(ClaimsIdentity identity)
        {
            lock (locker)
            {
                if (mg_vsEntryCompleted == null)
                {
                    mg_vsEntryCompleted = new List<Sqlite3ZippedEntry>();
                }

                if (mg_vsEntryCompleted != null)
                {
                    Sqlite3ZippedEntry entry = new Sqlite3ZippedEntry();

                    entry.identity = identity;
                    entry.sFilename = "";
                    entry.sFilenameBase = "";
                    // The "s" pattern gives a sortable text like 10:15:00 prefixed by the date and
                    // a T, with no zone marker; isDateTimeSavedNow parses it back.
                    entry.sDateTimeSaved = DateTime.UtcNow.ToString("s");

                    mg_vsEntryCompleted.Add(entry);
                }
            }
        }

        /// <summary>
        /// Returns true only if no build has been registered since the process started; once the
        /// list exists it is never set back to null, even when it becomes empty.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        public Boolean IsEntryCompletedNull()
        {
            lock (locker)
            {
                if (mg_vsEntryCompleted == null)
                {///here because no other controller thread had already filled the list beforehand
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Stores the result of a finished build in the newest entry belonging to this identity.
        /// The list must already exist, because Count is read on it directly; the only caller
        /// checks IsEntryCompletedNull first.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        public void FillFilenames(ClaimsIdentity identity, String sFilename,
                                                             String sFilenameBase)
        {
            lock (locker)
            {
                int nCount = mg_vsEntryCompleted.Count();
                // Finds the last matching index by chaining searches: with matches at 1 and 4,
                // first = 1, next = 4, then next from 4 returns 4 itself, the loop stops, and
                // index 4 is filled.
                int nIndex = FindFirstEntryIndex(identity);
                int nNextIndex = FindNextEntryIndex(identity, nIndex);
                while ( nNextIndex > nIndex )
                {
                    nIndex = nNextIndex;
                    nNextIndex = FindNextEntryIndex(identity, nIndex);
                }

                // With no match at all, FindFirstEntryIndex gives -1 and FindNextEntryIndex(-1)
                // scans from 0 and also gives -1, so nothing is written.
                if ((nCount > nNextIndex) && (nNextIndex != -1))
                {
                    mg_vsEntryCompleted[nNextIndex].sFilename = sFilename;
                    mg_vsEntryCompleted[nNextIndex].sFilenameBase = sFilenameBase;
                }
            }
        }


        /// <summary>
        /// Deletes from disk the file of every entry that matches this identity, while leaving the
        /// entries themselves in the list. Blank entries have an empty path, and File.Exists
        /// reports false for that, so those entries are skipped.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        public void DeleteAllIdentityFiles(ClaimsIdentity identity)
        {
            if (mg_vsEntryCompleted != null)
            {
                int nLoop = 0;
                int nCount = mg_vsEntryCompleted.Count();

                // SingleOrDefault yields null when the claim is absent and throws if the identity
                // carries that claim type more than once.
                String sName = identity.Claims.Where(c => c.Type == ClaimTypes.Name)
                                              .Select(c => c.Value).SingleOrDefault();

                String sNameId = identity.Claims.Where(c => c.Type == ClaimTypes.NameIdentifier)
                                          .Select(c => c.Value).SingleOrDefault();

                nLoop = 0;
                while (nLoop < nCount)
                {
                    Sqlite3ZippedEntry entry = mg_vsEntryCompleted[nLoop];
                    if ((entry != null) && (entry.identity != null))
                    {
                        if (entry.identity.Claims != null)
                        {
                            Boolean bFoundNameId = false;
                            Boolean bFoundName = false;

                            String sEntryName = entry.identity.Claims.Where(c => c.Type == ClaimTypes.Name)
                                       .Select(c => c.Value).SingleOrDefault();

                            String sEntryNameId = entry.identity.Claims.Where(c => c.Type == ClaimTypes.NameIdentifier)
                                                              .Select(c => c.Value).SingleOrDefault();
                            // String.CompareTo with a null argument returns 1, so an entry lacking
                            // the claim never counts as a match.
                            if (sName.CompareTo(sEntryName) == 0)
                            {
                                bFoundName = true;
                            }
                            if (sNameId.CompareTo(sEntryNameId) == 0)
                            {
                                bFoundNameId = true;
                            }

                            if ((bFoundNameId == true) && (bFoundName == true))
                            {//found it
                                if (System.IO.File.Exists(entry.sFilename))
                                {
                                    System.IO.File.Delete(entry.sFilename);
                                }                                                   

                            }
                        }
                    }

                    nLoop++;
                }//while(nLoop<nCount)
            }//if(mg_vsEntryCompleted!=null)
        }

        /// <summary>
        /// Returns the lowest index whose entry has the same Name and NameIdentifier values as the
        /// identity, or -1 when none match or the list is null.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        public int FindFirstEntryIndex(ClaimsIdentity identity)
        {
            if (mg_vsEntryCompleted != null)
            {
                int nLoop = 0;
                int nCount = mg_vsEntryCompleted.Count();

                String sName = identity.Claims.Where(c => c.Type == ClaimTypes.Name)
                                              .Select(c => c.Value).SingleOrDefault();

                String sNameId = identity.Claims.Where(c => c.Type == ClaimTypes.NameIdentifier)
                                          .Select(c => c.Value).SingleOrDefault();

                nLoop = 0;
                while (nLoop < nCount)
                {
                    Sqlite3ZippedEntry entry = mg_vsEntryCompleted[nLoop];
                    if ((entry != null) && (entry.identity != null))
                    {
                        if (entry.identity.Claims != null)
                        {
                            Boolean bFoundNameId = false;
                            Boolean bFoundName = false;

                            String sEntryName = entry.identity.Claims.Where(c => c.Type == ClaimTypes.Name)
                                       .Select(c => c.Value).SingleOrDefault();

                            String sEntryNameId = entry.identity.Claims.Where(c => c.Type == ClaimTypes.NameIdentifier)
                                                              .Select(c => c.Value).SingleOrDefault();
                            if (sName.CompareTo(sEntryName) == 0)
                            {
                                bFoundName = true;
                            }
                            if (sNameId.CompareTo(sEntryNameId) == 0)
                            {
                                bFoundNameId = true;
                            }

                            if ((bFoundNameId == true) && (bFoundName == true))
                            {//found it
                                return nLoop;
                            }
                        }
                    }

                    nLoop++;
                }//while(nLoop<nCount)
            }//if(mg_vsEntryCompleted!=null)

            return -1;
        }

        /// <summary>
        /// Searches only after nIndex and returns nIndex itself when nothing further matches. That
        /// fixed point is what lets FillFilenames detect that it has reached the last match.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        public int FindNextEntryIndex(ClaimsIdentity identity, int nIndex)
        {
            if (mg_vsEntryCompleted != null)
            {
                int nLoop = 0;
                int nCount = mg_vsEntryCompleted.Count();

                String sName = identity.Claims.Where(c => c.Type == ClaimTypes.Name)
                                              .Select(c => c.Value).SingleOrDefault();

                String sNameId = identity.Claims.Where(c => c.Type == ClaimTypes.NameIdentifier)
                                          .Select(c => c.Value).SingleOrDefault();

                // Starting at nIndex + 1 means that passing -1 scans the whole list.
                nLoop = nIndex + 1;
                while (nLoop < nCount)
                {
                    Sqlite3ZippedEntry entry = mg_vsEntryCompleted[nLoop];
                    if ((entry != null) && (entry.identity != null))
                    {
                        if (entry.identity.Claims != null)
                        {
                            Boolean bFoundNameId = false;
                            Boolean bFoundName = false;

                            String sEntryName = entry.identity.Claims.Where(c => c.Type == ClaimTypes.Name)
                                       .Select(c => c.Value).SingleOrDefault();

                            String sEntryNameId = entry.identity.Claims.Where(c => c.Type == ClaimTypes.NameIdentifier)
                                                              .Select(c => c.Value).SingleOrDefault();

                            if (sName.CompareTo(sEntryName) == 0)
                            {
                                bFoundName = true;
                            }
                            if (sNameId.CompareTo(sEntryNameId) == 0)
                            {
                                bFoundNameId = true;
                            }

                            if ((bFoundNameId == true) && (bFoundName == true))
                            {//found it
                                return nLoop;
                            }
                        }
                    }

                    nLoop++;
                }//while(nLoop<nCount)
            }//if(mg_vsEntryCompleted!=null)

            // Returning the input rather than -1 means a caller passing -1 still gets -1 when
            // there is no match.
            return nIndex;
        }

        /// <summary>
        /// Removes every entry of this identity by repeatedly deleting the first match until
        /// FindFirstEntryIndex reports -1. Each removal shifts later entries down, so the search
        /// restarts from the beginning each time.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        public void ClearEntriesCompleted(ClaimsIdentity identity)
        {
            if (mg_vsEntryCompleted != null)
            {
                int nIndex = -1;
                do
                {
                    nIndex = FindFirstEntryIndex(identity);
                    if ((nIndex != -1) && (mg_vsEntryCompleted != null))
                    {
                        if (mg_vsEntryCompleted.Count() > nIndex)
                        {
                            mg_vsEntryCompleted.RemoveAt(nIndex);
                            // Stops as soon as the list is empty; the list object stays, so
                            // IsEntryCompletedNull remains false afterwards.
                            if (mg_vsEntryCompleted.Count() == 0)
                            {
                                return;
                            }
                        }
                    }
                } while (nIndex != -1);
            }
        }


        /// <summary>
        /// Reports whether this user's latest build within the last hour has finished. The response
        /// is the stored base name when it has, and FILENAME_WAS_EMPTY when no build was
        /// registered, none falls within the hour, or the newest one is still blank.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        public async Task<IActionResult> InternalTakeCompletedYet()
        {
            Boolean bNotStarted = false;
            lock (locker)
            {
                if (mg_vsEntryCompleted == null)
                {///here because no other controller thread had already filled the list beforehand
                    bNotStarted = true;
                }
            }

            if (bNotStarted == true)
            {
                return Ok(FILENAME_WAS_EMPTY);
            }

            ClaimsIdentity identity = this.User.Identity as ClaimsIdentity;

            lock (locker)
            {
                // CheckClaimsIdentityEqual never returns null: when nothing matches it returns a
                // fresh blank entry, whose empty base name leads to FILENAME_WAS_EMPTY.
                Sqlite3ZippedEntry entry = CheckClaimsIdentityEqual(identity, false);
                String sFilenameBase = entry.sFilenameBase;
                if (sFilenameBase != null)
                {
                    if (sFilenameBase.Length == 0)
                    {
                        return Ok(FILENAME_WAS_EMPTY);
                    }
                    else
                    {
                        return Ok(sFilenameBase);
                    }
                }
            }

            // Reached only when the copied base name is null.
            if (identity != null)
            {
                OPLogger.LogError(identity, TAG, "InternalTakeCompletedYet - check if file is created yet - failed returning bad request");
            }

            return BadRequest();

        }

        /// <summary>
        /// Returns the finished file packed into a zip that is built in memory, then deletes the
        /// file and forgets the user's entries, so each result can be downloaded once. A later call
        /// finds only a blank entry and gets BadRequest.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        public async Task<IActionResult> InternalTakeCompletedFileZip()
        {
            Boolean bNotStarted = false;
            lock (locker)
            {
                if (mg_vsEntryCompleted == null)
                {///here because no other controller thread had already filled the list beforehand
                    bNotStarted = true;
                }
            }

            if (bNotStarted == true)
            {
                return Ok(FILENAME_WAS_EMPTY);
            }

            ClaimsIdentity identity = this.User.Identity as ClaimsIdentity;

            lock (locker)
            {

                
                String sFilenameBase;

                Sqlite3ZippedEntry entry = CheckClaimsIdentityEqual(identity, false);

                if (entry != null)
                {

                    sFilenameBase = entry.sFilenameBase;
                    if (sFilenameBase != null)
                    {
                        if (sFilenameBase.Length > 0)
                        {
                            // The hour check repeats the one inside CheckClaimsIdentityEqual using
                            // a fresh UtcNow.
                            if (IsEntryHourNow(entry) == true)
                            {
                                System.IO.MemoryStream memstream = new System.IO.MemoryStream();

                                String sFilename = entry.sFilename;
                                // leaveOpen is true so that disposing the archive, which writes
                                // the zip's central directory, does not close memstream before it
                                // is returned.
                                using (ZipArchive archive = new ZipArchive(memstream, ZipArchiveMode.Create, true))
                                {
                                    archive.CreateEntryFromFile(sFilename, sFilenameBase);
                                }

                                // Rewinds the stream so the response is sent from the first byte
                                // rather than from the end of what was written.
                                memstream.Position = 0;

                                // The deletion and removal happen after the content is already in
                                // memory, and while the lock is held, so no other request sees a
                                // half-removed entry.
                                DeleteAllIdentityFiles(identity);
                                ClearEntriesCompleted(identity);

                                return File(memstream, "application/zip", "SqliteSFADBaseAll.zip");
                            }
                        }
                    }//if(sFilenameBase != null)
                }//if (entry != null)


            }// lock (locker)            

            if (identity != null)
            {
                OPLogger.LogError(identity, TAG, "InternalTakeCompletedFileZip - get entire file zipped - failed returning bad request");
            }

            return BadRequest();

        }

        /// <summary>
        /// Same flow as InternalTakeCompletedFileZip, except that the raw database bytes are
        /// returned without being packed into a zip.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        public async Task<IActionResult> InternalTakeCompletedFile()
        {
            Boolean bNotStarted = false;
            lock (locker)
            {
                if (mg_vsEntryCompleted == null)
                {///here because no other controller thread had already filled the list beforehand
                    bNotStarted = true;
                }
            }

            if (bNotStarted == true)
            {
                return Ok(FILENAME_WAS_EMPTY);
            }

            ClaimsIdentity identity = this.User.Identity as ClaimsIdentity;

            lock (locker)
            {
                Sqlite3ZippedEntry entry = CheckClaimsIdentityEqual(identity, false);

                if (entry != null)
                {

                    String sFilenameBase = entry.sFilenameBase;
                    if (sFilenameBase != null)
                    {
                        if (sFilenameBase.Length > 0)
                        {
                            if (IsEntryHourNow(entry) == true)
                            {
                                System.IO.MemoryStream memstream = new System.IO.MemoryStream();

                                String sFilename = entry.sFilename;
                                {
                                    using (FileStream fs = System.IO.File.OpenRead(sFilename))
                                    {
                                        // SetLength sizes the stream, and so its internal buffer,
                                        // to the file length; GetBuffer then exposes that array so
                                        // Read can fill it directly.
                                        memstream.SetLength(fs.Length);
                                        fs.Read(memstream.GetBuffer(), 0, (int)fs.Length);
                                    }
                                }

                                memstream.Position = 0;

                                DeleteAllIdentityFiles(identity);
                                ClearEntriesCompleted(identity);

                                return File(memstream, "application/x-sqlite3", "SqliteSFADBaseAll.sqlite");
                            }
                        }
                    }//if(sFilenameBase != null)
                }
            }                       

            if (identity != null)
            {
                OPLogger.LogError(identity, TAG, "InternalTakeCompletedFile - get entire file - failed returning bad request");
            }

            return BadRequest();

        }

        /// <summary>
        /// True when the entry was saved less than one hour ago; a null entry gives false.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        public Boolean IsEntryHourNow(Sqlite3ZippedEntry entry)
        {
            Boolean bRet = false;

            if (entry != null)
            {
                bRet = isDateTimeSavedNow(entry.sDateTimeSaved, false);
            }

            return bRet;
        }


        /// <summary>
        /// True when the entry was saved less than one minute ago; a null entry gives false.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        public Boolean IsEntryMinuteNow(Sqlite3ZippedEntry entry)
        {
            Boolean bRet = false;

            if (entry != null)
            {
                bRet = isDateTimeSavedNow(entry.sDateTimeSaved, true);
            }

            return bRet;
        }


        /// <summary>
        /// Parses the saved text and compares its age with the window chosen by bMinute. The parsed
        /// value has no zone, but it was written from UtcNow, so subtracting it from UtcNow gives
        /// the real age. For example, saved at 10:15:00 and checked at 11:14:59, TotalHours is
        /// about 0.9997, which gives true; at 11:15:00 it is exactly 1, which gives false.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        private Boolean isDateTimeSavedNow(String sDateTimeSaved, Boolean bMinute)
        {
            Boolean bRet = false;

            if (sDateTimeSaved != null)
            {
                DateTime date1st = DateTime.Parse(sDateTimeSaved);
                DateTime dateNow = DateTime.UtcNow;

                TimeSpan ts = dateNow - date1st;

                if (bMinute == true)
                {
                    if (ts.TotalMinutes < 1)
                    {
                        bRet = true;
                    }
                }
                else
                {//hour
                    if (ts.TotalHours < 1)
                    {
                        bRet = true;
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// Scans the whole list and keeps the last entry that matches this identity and falls
        /// within the minute or hour window, which is the newest of them. It returns a new entry
        /// carrying that entry's values, or a blank entry when none qualifies.
        /// </summary>
        [ApiExplorerSettings(IgnoreApi = true)]
        public Sqlite3ZippedEntry CheckClaimsIdentityEqual(ClaimsIdentity identity, Boolean bMinute)
        {
            Sqlite3ZippedEntry retEntry = new Sqlite3ZippedEntry();

            if (mg_vsEntryCompleted != null)
            {
                int nLoop = 0;
                int nCount = mg_vsEntryCompleted.Count();                

                String sName = identity.Claims.Where(c => c.Type == ClaimTypes.Name)
                                              .Select(c => c.Value).SingleOrDefault();

                String sNameId = identity.Claims.Where(c => c.Type == ClaimTypes.NameIdentifier)
                                          .Select(c => c.Value).SingleOrDefault();

                Sqlite3ZippedEntry foundEntry = null;
                nLoop = 0;
                while (nLoop < nCount)
                {
                    Sqlite3ZippedEntry entry = mg_vsEntryCompleted[nLoop];
                    if ((entry != null) && (entry.identity != null))
                    {
                        if (entry.identity.Claims != null)
                        {
                            Boolean bFoundNameId = false;
                            Boolean bFoundName = false;

                            String sEntryName = entry.identity.Claims.Where(c => c.Type == ClaimTypes.Name)
                                       .Select(c => c.Value).SingleOrDefault();

                            String sEntryNameId = entry.identity.Claims.Where(c => c.Type == ClaimTypes.NameIdentifier)
                                                              .Select(c => c.Value).SingleOrDefault();
                            if (sName.CompareTo(sEntryName) == 0)
                            {
                                bFoundName = true;
                            }
                            if (sNameId.CompareTo(sEntryNameId) == 0)
                            {
                                bFoundNameId = true;
                            }

                            if ((bFoundNameId == true) && (bFoundName == true))
                            {//found it

                                // An entry that matches the identity but is outside the window is
                                // skipped, so an older entry that is still within the window can
                                // still be chosen.
                                if (bMinute == true)
                                {//check if under a minute 
                                    if (IsEntryMinuteNow(entry) == true)
                                    {
                                        foundEntry = entry;
                                    }
                                }
                                else
                                {//check if under a hour 
                                    if (IsEntryHourNow(entry) == true)
                                    {
                                        foundEntry = entry;
                                    }
                                }
                            }
                        }
                    }

                    nLoop++;
                }//while(nLoop<nCount)


                if (foundEntry != null)
                {
                    {
                        // Changes to the returned object do not alter the stored entry; only its
                        // strings are shared.
                        retEntry.identity = new ClaimsIdentity(foundEntry.identity);
                        retEntry.sFilename = foundEntry.sFilename;
                        retEntry.sFilenameBase = foundEntry.sFilenameBase;
                        retEntry.sDateTimeSaved = foundEntry.sDateTimeSaved;

                        return retEntry;
                    }
                }
            }//if (mg_vsEntryCompleted != null)

            return retEntry;
        }
    }
}
