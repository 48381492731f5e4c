/*
 * Fetches price-level rows from the ERP database through a context built for the caller's
 * identity, and returns them as PriceLevelData objects from the static DatabaseAddList. Errors are
 * logged and surfaced as an HTTP 500 StatusCodeException.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using RenreRix.Models;
using System.Security.Claims;
using System.Net;
using Microsoft.AspNetCore.Authorization;
using System.Text.Json.Serialization;
using Microsoft.AspNetCore.Http.Features;

namespace RenreRix.Controllers
{
    [Microsoft.AspNetCore.Mvc.Route("api/[controller]")]
    [Microsoft.AspNetCore.Mvc.ApiController]
    public class PriceLevelController : ControllerBase
    {
        private static string TAG = "PriceLevelController";


        public static List<PriceLevelData> DatabaseAddList(ClaimsIdentity? identity)
        {
            try
            {
                using (var db = ERPContext.CreateUserContext(identity))
                {
                    // Active rows pass, and inactive rows pass only when IsDeleted is true; for
                    // example, a row with IsActive false and IsDeleted true is returned.
                    var priceleveldb = db.PriceLevelDb.AsQueryable().Where(t => (t.IsActive.Value) || (t.IsActive.Value == false && t.IsDeleted.Value == true));
                    if (priceleveldb.Any())
                    {

                        var priceLevels =
                            priceleveldb
                            .ToList()
                            .Select(p => new PriceLevelData(p)).ToList();
                        return priceLevels;
                    }
                    else
                    {
                        // When the filter matches nothing, the method returns a new empty list
                        // rather than null.
                        return new List<PriceLevelData>();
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
