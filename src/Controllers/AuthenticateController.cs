using System.IdentityModel.Tokens.Jwt;
using System.Net;
using System.Security.Claims;
using System.Text;
using Microsoft.AspNetCore.Mvc;
using Microsoft.IdentityModel.Tokens;
using RenreRix.Models;

namespace RenreRix.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    public class AuthenticateController : ControllerBase
    {
        private static string TAG = "AuthenticateController";

        private readonly RadiusUserManager _userManager;
        private readonly ApplicationDbContext _db;
        private readonly IConfiguration _config;

        public AuthenticateController(RadiusUserManager userManager, ApplicationDbContext db, IConfiguration config)
        {
            _userManager = userManager;
            _db = db;
            _config = config;
        }

        /// <summary>
        /// Checks the user name and password, then issues a signed JWT carrying the user's name,
        /// id, client id and the client's AppType.
        /// </summary>
        [HttpPost]
        [Route("login")]
        public async Task<IActionResult> Login([FromBody] LoginModel model)
        {
            try
            {
                var user = await _userManager.FindByNameAsync(model.UserName);
                // An unknown user and a wrong password both give 401, so the response does not
                // reveal which check failed.
                if (user == null || !await _userManager.CheckPasswordAsync(user, model.Password))
                {
                    return Unauthorized();
                }

                // Single throws unless exactly one client has this id, and that ends as a 500
                // through the catch below.
                var client = _db.Clients.Single(c => c.Id == user.ClientId);

                var claims = new List<Claim>
                {
                    new Claim(ClaimTypes.Name, user.UserName),
                    new Claim(ClaimTypes.NameIdentifier, user.Id),
                    new Claim("ClientId", client.Id.ToString()),
                    new Claim("AppType", client.AppType)
                };

                // The signing key is the UTF-8 bytes of JWT:Secret. If that entry is missing,
                // GetBytes throws, which also ends as a 500.
                var key = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(_config["JWT:Secret"]));
                // The token is valid for three hours from issue, and the expiration in the
                // response is the same ValidTo.
                var token = new JwtSecurityToken(
                    issuer: _config["JWT:ValidIssuer"],
                    audience: _config["JWT:ValidAudience"],
                    claims: claims,
                    expires: DateTime.UtcNow.AddHours(3),
                    signingCredentials: new SigningCredentials(key, SecurityAlgorithms.HmacSha256));

                return Ok(new
                {
                    token = new JwtSecurityTokenHandler().WriteToken(token),
                    expiration = token.ValidTo
                });
            }
            catch (Exception)
            {
                throw new StatusCodeException(HttpStatusCode.InternalServerError);
            }
        }
    }
}
