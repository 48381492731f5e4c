/*
 * Loads the tax codes that the per-user ERPContext holds and wraps each one in TaxCodeData. A
 * failure is logged and turned into a 500 StatusCodeException.
 */
using System;
using System.Net;
using System.Net.Http;
using Microsoft.AspNetCore.Mvc;


using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;

using RenreRix.Models;
using System.Security.Claims;

namespace RenreRix.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    public class TaxCodeController : ControllerBase
    {
        private static string TAG = "TaxCodeController";

        /// <summary>
        /// The list includes active codes and codes that are both inactive and deleted; codes that
        /// are inactive but not deleted are left out. It returns an empty list rather than null
        /// when nothing qualifies.
        /// </summary>
        public static List<TaxCodeData> DatabaseAddList(ClaimsIdentity identity)
        {
            List<TaxCodeData> objsRet;
            try
            {
                using (ERPContext db = ERPContext.CreateUserContext(identity))
                {
                    {
                        var vContentsQuery = db.TaxCodeDb.AsQueryable();

                        IQueryable<TaxCode> vContentsActive = vContentsQuery.Where(t => t.IsActive == true ||
                                                                                        (t.IsActive == false && t.IsDeleted == true));
                        if (vContentsActive.Any())
                        {
                            // ToList runs the query first, so the TaxCodeData constructor runs in
                            // memory and is not translated to SQL.
                            objsRet = vContentsActive.ToList().Select(p => { return new TaxCodeData(p); }).ToList();

                            return objsRet;
                        }
                        objsRet = new List<TaxCodeData>();
                        return objsRet;
                    }

                }//using (ERPContext db = ERPContext.CreateUserContext())
            }
            catch (Exception e)
            {
                OPLogger.LogError(identity, TAG, "DatabaseAddList failed: {0}", e.Message);
                // The original exception's message is only logged; callers see just the status
                // code.
                throw new StatusCodeException(HttpStatusCode.InternalServerError);
            }
        }
    }
}
