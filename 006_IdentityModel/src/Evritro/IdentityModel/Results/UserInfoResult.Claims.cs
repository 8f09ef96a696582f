using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;

namespace Evritro.IdentityModel.Results
{
    public partial class UserInfoResult
    {
        /// <summary>
        /// The user's claims; claims added here are added to <see cref="Principal"/>.
        /// </summary>
        public UserInfoClaims Claims => new UserInfoClaims(Principal);
    }

    public class UserInfoClaims : IEnumerable<Claim>
    {
        private readonly ClaimsPrincipal _principal;

        public UserInfoClaims(ClaimsPrincipal principal)
        {
            _principal = principal ?? throw new ArgumentNullException(nameof(principal));
        }

        public bool Exists(Predicate<Claim> match)
        {
            return _principal.Claims.Any(claim => match(claim));
        }

        public void Add(string value, string type)
        {
            var identity = _principal.Identities.FirstOrDefault();
            if (identity == null)
            {
                identity = new ClaimsIdentity();
                _principal.AddIdentity(identity);
            }

            identity.AddClaim(new Claim(type, value));
        }

        public IEnumerator<Claim> GetEnumerator()
        {
            return _principal.Claims.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
