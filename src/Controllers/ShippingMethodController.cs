/*
 * Loads shipping-method rows from the ERP database through a context created for the caller's
 * identity, and returns each row as a ShippingMethodData from the static DatabaseAddList.
 * Exceptions are logged under TAG and rethrown as an HTTP 500 StatusCodeException.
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
    public class ShippingMethodController : ControllerBase
    {
        private static string TAG = "ShippingMethodController";


        public static List<ShippingMethodData> DatabaseAddList(ClaimsIdentity? identity)
        {
            try
            {
                using (var db = ERPContext.CreateUserContext(identity))
                {
                    // IsDeleted is compared here as a nullable bool, so a null IsDeleted counts as
                    // not deleted; inactive rows pass only when IsDeleted is true.
                    var shippingmethoddb = db.ShippingMethodDb.AsQueryable().Where(t => t.IsActive.Value || (t.IsActive.Value == false && t.IsDeleted == true));
                    if (shippingmethoddb.Any())
                    {
                        var shippingMethods =
                            shippingmethoddb
                            .ToList()
                            .Select(p => new ShippingMethodData(p)).ToList();
                        return shippingMethods;
                    }
                    else
                    {
                        return new List<ShippingMethodData>();
                    }

                }
            }
            catch (Exception ex)
            {
                OPLogger.LogError(identity, TAG, "DatabaseAddList failed: {0}", ex.Message);
                // Callers see only a 500 status; the exception's message is kept in the log entry
                // written just above.
                throw new StatusCodeException(HttpStatusCode.InternalServerError);
            }
        }
    }
}
