/*
 * Reads payment-method rows from the ERP database using a context built for the caller's identity,
 * and maps each row to a PaymentMethodData through the static DatabaseAddList. Any exception is
 * logged under TAG and rethrown as an HTTP 500 StatusCodeException.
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
    public class PaymentMethodController : ControllerBase
    {
        private static string TAG = "PaymentMethodController";


        public static List<PaymentMethodData> DatabaseAddList(ClaimsIdentity? identity)
        {
            try
            {
                using (var db = ERPContext.CreateUserContext(identity))
                {
                    // Selects rows that are active, or that are inactive and marked deleted; an
                    // inactive row not marked deleted is the one case filtered out.
                    var paymentmethoddb = db.PaymentMethodDb.AsQueryable().Where(t => (t.IsActive.Value) || (t.IsActive.Value == false && t.IsDeleted.Value == true));
                    if (paymentmethoddb.Any())
                    {

                        var paymentMethods =
                            paymentmethoddb
                            .ToList()
                            .Select(p => new PaymentMethodData(p)).ToList();
                        return paymentMethods;
                    }
                    else
                    {
                        return new List<PaymentMethodData>();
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
