/*
 * Creates working SQLite files under a fixed local temp folder and stamps each new one with a
 * database version record. CreateFilename builds the path from GetLocalDirPath, makes up a
 * GUID-based name when the caller passes an empty one, and only then calls DatabaseAddSFAVersion.
 * Errors while writing that record surface as an internal-server-error status exception.
 */
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using BelraTro;
using BelraTro.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Security.Claims;

namespace RenreRix.Models
{
    public class Sqlite3Zipped
    {
        private readonly IConfiguration _config;
        public Sqlite3Zipped(IConfiguration config)
        {
            _config = config;
        }
        public Sqlite3Zipped()
        {

        }
        public string GetLocalDirPath()
        {
            string sLocalPath = "C:\\Radius\\temp";
            // Creating the folder on first use means every path built from it has an existing
            // parent directory.
            if (!Directory.Exists(sLocalPath))
            {
                Directory.CreateDirectory(sLocalPath);
            }
            return sLocalPath;
        }
        //This is for the local database extracted files
        public string CreateFilename(ClaimsIdentity identity,  string sAppGUID,  ref string sFilename)  //output filename and input token
        {
            string sLocalPath = GetLocalDirPath();
            bool bCreatedNewFile = false;
            // An empty name means a new file; the new name is written back through the ref
            // argument so the caller learns it, in the form
            // xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx.sqlite. A null name throws here.
            if (sFilename.Length == 0)
            {
                Guid guid = Guid.NewGuid();
                sFilename = guid.ToString("D");
                sFilename += ".sqlite";
                bCreatedNewFile = true;
            }
            string sFilePath = Path.Combine(sLocalPath, sFilename);
            // A name passed in by the caller is only turned into a path, and its database is left
            // untouched.
            if (bCreatedNewFile)
            {
                DatabaseAddSFAVersion(sFilePath, sAppGUID, identity);
            }
            return sFilePath;
        }
        public void DatabaseAddSFAVersion(string sFilename, string sAppGUID, ClaimsIdentity identity)
        {
            try
            {
                GenericDB<BelraTro.Models.Version> EntityGenericDB = new GenericDB<BelraTro.Models.Version>(sFilename);
                BelraTro.Models.Version EntityRecord  = new BelraTro.Models.Version();
                EntityRecord.ID = "";
                EntityRecord.app_guid = sAppGUID;
                EntityRecord.major = MainDefinitions.PRINETRO_DATABASE_MAJOR_VERSION;
                EntityRecord.minor = MainDefinitions.PRINETRO_DATABASE_MINOR_VERSION;
                EntityRecord.revision = MainDefinitions.PRINETRO_DATABASE_REVISION_VERSION;
                // The count check stops a repeated call from adding a second version row.
                if (EntityGenericDB.GetCount() == 0)
                {
                    EntityGenericDB.SaveItem(EntityRecord);
                }
            }
            catch (Exception)
            {
                // Any failure, including opening the file, becomes a 500 status, and the original
                // exception is not passed on.
                throw new StatusCodeException(System.Net.HttpStatusCode.InternalServerError);
            }
        }


    }
}
