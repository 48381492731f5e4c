/*
 * Declares an API controller routed at api/ItemSite, with the [controller] token taken from the
 * class name; it has no actions, so it handles no requests.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using System.Security.Claims;
using RenreRix.Models;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Authorization;
using System.Text.Json.Serialization;
using Microsoft.AspNetCore.Http.Features;
namespace RenreRix.Controllers
{
    [Microsoft.AspNetCore.Mvc.Route("api/[controller]")]
    [Microsoft.AspNetCore.Mvc.ApiController]
    public class ItemSiteController : ControllerBase
    {
    }
}
