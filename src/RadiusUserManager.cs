/*
 * Identity user manager for RadiusUser that passes every dependency to the base UserManager and
 * adds two lookups over a private in-memory user list. Both lookups return an already completed
 * task. The result is null when the list is null or no user matches.
 */
using Microsoft.Extensions.Options;
using Microsoft.Extensions.Logging;
using Microsoft.AspNetCore.Identity;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace RenreRix
{
    public class RadiusUserManager : UserManager<RadiusUser>
    {
        private List<RadiusUser> _userList;

        public RadiusUserManager(IUserStore<RadiusUser> store,
          IOptions<IdentityOptions> optionsAccessor,
          IPasswordHasher<RadiusUser> passwordHasher,
          IEnumerable<IUserValidator<RadiusUser>> userValidators,
          IEnumerable<IPasswordValidator<RadiusUser>> passwordValidators,
          ILookupNormalizer keyNormalizer,
          IdentityErrorDescriber errors,
          IServiceProvider services,
          ILogger<UserManager<RadiusUser>> logger)
              : base(store, optionsAccessor, passwordHasher, userValidators, passwordValidators, keyNormalizer, errors, services, logger)
        { }

        public Task<RadiusUser> FindByRadiusIdAsync(string sUserId)
        {
            if (_userList != null)
            {
                // Matches ids case-insensitively by lowercasing both sides; Find returns the first
                // match.
                var res = _userList.Find(u => u.Id.ToLower().Equals(sUserId.ToLower()));
                return Task.FromResult(res);
            }

            return Task.FromResult<RadiusUser>(null);
        }

        public Task<RadiusUser> FindByRadiusUserNameAsync(string sUserName)
        {
            if (_userList != null)
            {
                // The user name match here is exact and case-sensitive, unlike the id lookup.
                var res = _userList.Find(u => u.UserName.Equals(sUserName));
                return Task.FromResult(res);
            }

            return Task.FromResult<RadiusUser>(null);
        }
    }
}
