/*
 * Reads inventory-site rows from the ERP database through a context built for the caller's
 * identity, and turns each row into an InventorySiteData. The authorized GET action returns every
 * row that context exposes. The static DatabaseAddList helper returns only sites that are active
 * and not deleted. Both methods log failures under TAG and rethrow them as an HTTP 500
 * StatusCodeException.
 */
using RenreRix.Models;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Http;
using System.Security.Claims;
using System.Net;
using Microsoft.AspNetCore.Authorization;
using System.Collections.Generic;
namespace RenreRix.Controllers
{
    [Microsoft.AspNetCore.Mvc.Route("api/[controller]")]
    public class InventorySiteController : ControllerBase
    {
        private static string TAG = "InventorySiteController";



        /**
         * Get action
         **/
        [Authorize]
        [HttpGet(Name = "GetInventorySite")]
        public IEnumerable<InventorySiteData> Get()
        {
            // The cast yields null when the user's identity is not a ClaimsIdentity; it is
            // declared outside the try so the catch block can still pass it to the logger.
            var identity = HttpContext.User.Identity as ClaimsIdentity;

            try
            {
                if (identity != null)
                {
                    using (var db = ERPContext.CreateUserContext(identity))
                    {

                        var inventorysitedb = db.InventorySiteDb.AsQueryable();
                        // ToList runs the query and reads the rows before the using block disposes
                        // the context; the mapping that follows runs in memory.
                        var data = inventorysitedb.ToList();
                        return data.Select(p => new InventorySiteData(p)).ToList();
                    }
                }

                // Without a claims identity no context is built, and the caller gets an empty list
                // rather than an error.
                return new List<InventorySiteData>();

            }
            catch (Exception ex)
            {
                OPLogger.LogError(identity, TAG, "DatabaseAddList failed: {0}", ex.Message);
                throw new StatusCodeException(HttpStatusCode.InternalServerError);
            }

        }


        /**
* Get the inventory site list from ERP
**/
        public static List<InventorySiteData> DatabaseAddList(ClaimsIdentity? identity)
        {
            try
            {
                using (var db = ERPContext.CreateUserContext(identity))
                {
                    // A site is kept only when IsActive is true and IsDeleted is false, so a site
                    // that is inactive or deleted is left out.
                    var inventorysitedb = db.InventorySiteDb.AsQueryable().Where(t => t.IsActive == true && t.IsDeleted == false);
                    if (inventorysitedb != null)
                    {
                        var sites =
                            inventorysitedb
                            .ToList()
                            .Select(p => new InventorySiteData(p)).ToList();
                        return sites;
                    }
                    else
                    {
                        return new List<InventorySiteData>();
                    }

                }
            }
            catch (Exception ex)
            {
                OPLogger.LogError(identity, TAG, "DatabaseAddList failed: {0}", ex.Message);
                throw new StatusCodeException(HttpStatusCode.InternalServerError);
            }
        }


    }
}
