/*
 * Loads item rows from the ERP database through a context built for the caller's identity, and
 * maps each row to an ItemData for callers of the static DatabaseAddList helper. Any failure is
 * logged and rethrown as an HTTP 500 StatusCodeException.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using System.Security.Claims;
using RenreRix.Models;
using System.Net;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Authorization;
using System.Text.Json.Serialization;
using Microsoft.AspNetCore.Http.Features;
namespace RenreRix.Controllers
{
    [Microsoft.AspNetCore.Mvc.Route("api/[controller]")]
    [Microsoft.AspNetCore.Mvc.ApiController]
    public class ItemController : ControllerBase
    {
        private static string TAG = "ItemController";


        public static List<ItemData> DatabaseAddList(ClaimsIdentity? identity)
        {
            try
            {
                using (var db = ERPContext.CreateUserContext(identity))
                {
                    // Keeps active items, plus items that are both inactive and deleted. For
                    // example, a row with IsActive false and IsDeleted false is dropped, while a
                    // row with IsActive true is kept whatever IsDeleted holds.
                    var itemdb = db.ItemDb.AsQueryable().Where(t => t.IsActive.Value || ((t.IsActive.Value == false) && (t.IsDeleted.Value == true)));
                    // Any issues its own query, so a table with rows is read twice: once for this
                    // test and once by ToList.
                    if (itemdb.Any())
                    {
                        var products =
                            itemdb
                            .ToList()
                            .Select(p => new ItemData(p)).ToList();
                        return products;
                    }
                    else
                    {
                        return new List<ItemData>();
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
