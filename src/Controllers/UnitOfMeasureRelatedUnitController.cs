/*
 * Returns all unit-of-measure related-unit rows, read through a context created for the calling
 * user's identity, each wrapped in a UnitOfMeasureRelatedUnitData object. The method is static and
 * needs no controller instance. Errors are logged against that identity and surfaced as an HTTP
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
    public class UnitOfMeasureRelatedUnitController : ControllerBase
    {
        static string TAG = "UnitOfMeasureRelatedUnitController";

        public static List<UnitOfMeasureRelatedUnitData> DatabaseAddList(ClaimsIdentity? identity)
        {
            try
            {
                using (var dataContext = ERPContext.CreateUserContext(identity!))
                {
                    // AsQueryable adds no condition, so the whole table is read.
                    var dataArray = dataContext.UnitOfMeasureRelatedUnitDb
                        .AsQueryable();
                    if (dataArray.Any())
                    {
                        List<UnitOfMeasureRelatedUnitData>? data = dataArray.ToList<UnitOfMeasureRelatedUnit>()
                            .Select(p => new UnitOfMeasureRelatedUnitData(p))
                            .ToList<UnitOfMeasureRelatedUnitData>();

                        return data;
                    }

                    return new List<UnitOfMeasureRelatedUnitData>();
                }
            }
            catch (Exception ex)
            {
                OPLogger.LogError(identity!, TAG, "DatabaseAddList failed: {0}", ex.Message);
                // Any error ends here as a 500 status exception after its message is logged. That
                // includes an error from creating the context, from the query, or from converting
                // a row.
                throw new StatusCodeException(HttpStatusCode.InternalServerError);
            }
        }
    }
}
