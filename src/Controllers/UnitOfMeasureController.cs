/*
 * Reads every unit of measure flagged active and not deleted, using a database context created for
 * the calling user. Each row is converted into a UnitOfMeasureData object. The method is static,
 * so it needs no controller instance. Any failure is logged for that user and rethrown as an HTTP
 * 500 status exception.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using BelraTro;
using RenreRix.Models;
using System.Net;
using System.Security.Claims;

// For more information on enabling Web API for empty projects, visit https://go.microsoft.com/fwlink/?LinkID=397860

namespace RenreRix.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    public class UnitOfMeasureController : ControllerBase
    {
        static string TAG = "UnitOfMeasureController";

        public static List<UnitOfMeasureData> DatabaseAddList(ClaimsIdentity? identity)
        {
            try
            {
                using (var dataContext = ERPContext.CreateUserContext(identity!))
                {
                    var dataArray = dataContext.UnitOfMeasureDb
                        .AsQueryable()
                        .Where(t => t.IsActive == true && t.IsDeleted == false);
                    // Any() runs its own query before ToList. With no matching rows the method
                    // returns a new empty list, never null.
                    if (dataArray.Any())
                    {
                        List<UnitOfMeasureData>? data = dataArray.ToList<UnitOfMeasure>()
                            .Select(p => new UnitOfMeasureData(p))
                            .ToList<UnitOfMeasureData>();

                        return data;
                    }

                    return new List<UnitOfMeasureData>();
                }
            }
            catch (Exception ex)
            {
                // Only the message is kept in the log. The original exception is then replaced, so
                // callers see just the status code.
                OPLogger.LogError(identity!, TAG, "DatabaseAddList failed: {0}", ex.Message);
                throw new StatusCodeException(HttpStatusCode.InternalServerError);
            }
        }
    }
}
