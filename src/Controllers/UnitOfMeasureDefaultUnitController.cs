/*
 * Returns all unit-of-measure default-unit rows, read through a context created for the calling
 * user's identity, each wrapped in a UnitOfMeasureDefaultUnitData object. Unlike the
 * unit-of-measure list, it applies no active or deleted filter. The method is static and needs no
 * controller instance.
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
    public class UnitOfMeasureDefaultUnitController : ControllerBase
    {
        static string TAG = "UnitOfMeasureDefaultUnitController";

        public static List<UnitOfMeasureDefaultUnitData> DatabaseAddList(ClaimsIdentity? identity)
        {
            try
            {
                using (var dataContext = ERPContext.CreateUserContext(identity!))
                {
                    var dataArray = dataContext.UnitOfMeasureDefaultUnitDb
                        .AsQueryable();
                    // The table is checked with a separate query first. An empty table yields a
                    // new empty list, not null.
                    if (dataArray.Any())
                    {
                        List<UnitOfMeasureDefaultUnitData>? data = dataArray.ToList<UnitOfMeasureDefaultUnit>()
                            .Select(p => new UnitOfMeasureDefaultUnitData(p))
                            .ToList<UnitOfMeasureDefaultUnitData>();

                        return data;
                    }

                    return new List<UnitOfMeasureDefaultUnitData>();
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged. The exception is then replaced by one carrying
                // status 500, so callers cannot see the original type or stack.
                OPLogger.LogError(identity!, TAG, "DatabaseAddList failed: {0}", ex.Message);
                throw new StatusCodeException(HttpStatusCode.InternalServerError);
            }
        }
    }
}
