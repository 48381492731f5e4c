/*
 * Exposes a polled, authorized download of a SQLite database built for the caller. A GET to the
 * base route registers a blank entry, starts the build on a background task, and answers at once.
 * The client polls Completed until a base name comes back instead of FILENAME_WAS_EMPTY. It then
 * calls CompletedRetrieveZip or CompletedRetrieve to download the file, and either call also
 * removes that user's file and entries.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;


using System.Linq.Expressions;
using System.Collections.Generic;

using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Configuration.UserSecrets;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.AspNetCore.Http;
using System.Security;

using Microsoft.AspNetCore.Authorization;
using BelraTro;
using RenreRix.Models;
using System.Security.Claims;

namespace RenreRix.Controllers
{        
    [Route("api/[controller]")]
    [ApiController]
    public class SqliteInitailZippedController : Sqlite3ZipController
    {
        private static string TAG = "SqliteInitailZippedController";
        /// <summary>
        /// Body of the immediate reply from Get.
        /// </summary>
        private static String FILECREATIONSTARTED = "File Creation Started"; 
        
        private readonly IConfiguration _config;

        public SqliteInitailZippedController(IConfiguration config)
        {
            _config = config;
        }

        [Authorize]
        [HttpGet(Name = "GetSqliteInitailZipped")]
        public async Task<IActionResult> Get()
        {
            try
            {
                // The identity is captured here and passed into the task, so the background build
                // and its logging use the identity of the request that started them.
                ClaimsIdentity identity = this.User.Identity as ClaimsIdentity;

                // Must run before the task starts, because manufactureDatabaseFile does nothing
                // when the list is still null.
                AddBlankNow(identity);

                List<UserData> usersData = new List<UserData>();

                var t = new Task(() => manufactureDatabaseFile(identity, usersData));
                // This continuation runs only when the task faults and logs the first inner
                // exception's message; a failed build therefore leaves the blank entry in place,
                // and polling keeps returning FILENAME_WAS_EMPTY until the hour window passes.
                _ = t.ContinueWith(f => OPLogger.LogError(identity, TAG, "GET api/GetSqliteInitailZipped - create the file - failed: {0}", f.Exception.InnerException.Message),
                               TaskContinuationOptions.OnlyOnFaulted);
                t.Start();

                return Ok(FILECREATIONSTARTED);
            }
            catch (Exception e)
            {
                ClaimsIdentity identity = this.User.Identity as ClaimsIdentity;

                if (identity != null)
                {
                    OPLogger.LogError(identity, TAG, "GET api/GetSqliteInitailZipped - create the file - failed: {0}", e.Message);
                }

                // Covers failures while registering or starting the build, not failures of the
                // build itself.
                return StatusCode((int)HttpStatusCode.InternalServerError);

            }
        }


        /// <summary>
        /// Builds the file and then records its path and the base name set through ref in the
        /// caller's newest entry.
        /// </summary>
        private void manufactureDatabaseFile(ClaimsIdentity identity, List<UserData> usersData)
        {
            if (IsEntryCompletedNull() == false)
            {
                string sFilenameBase = string.Empty;

                Sqlite3ALLZipped sqlALLZipped = new Sqlite3ALLZipped(MainDefinitions.PRINETRO_SFA_GUID);
                String sFilename = sqlALLZipped.CreateSqlite3FileALL(identity, ref sFilenameBase, usersData);
                FillFilenames(identity, sFilename, sFilenameBase);
            }
        }


        [Authorize]
        [HttpGet, Route("Completed")]
        public async Task<IActionResult> GetCompletedYet()
        {
            // Returns the stored base name when the build is done, FILENAME_WAS_EMPTY while it is
            // not, and BadRequest if the base name is null.
            IActionResult result = await InternalTakeCompletedYet();
            return result;
        }


        [Authorize]
        [HttpGet, Route("CompletedRetrieveZip")]
        public Task<IActionResult> GetCompletedFileZip()
        {
            return InternalTakeCompletedFileZip();
        }

        [Authorize]
        [HttpGet, Route("CompletedRetrieve")]
        public async Task<IActionResult> GetCompletedFile()
        {
            IActionResult result = await InternalTakeCompletedFile();
            return result;
        }
    }
}
