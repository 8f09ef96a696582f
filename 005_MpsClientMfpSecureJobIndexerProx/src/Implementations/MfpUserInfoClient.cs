/*
 * Loads user info for an access token through the authentication client and returns only the
 * claims principal from the result.
 */
using Evritro.IdentityModel;
using System.Security.Claims;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    public class MfpUserInfoClient
    {
        private readonly IMfpAuthenticationClient _mfpAuthenticationClient;

        public MfpUserInfoClient(IMfpAuthenticationClient mfpAuthenticationClient)
        {
            _mfpAuthenticationClient = mfpAuthenticationClient;
        }

        /// <summary>
        /// The token goes to LoadUserInfo unchanged, and only the Principal of the loaded result is
        /// passed on.
        /// </summary>
        public async Task<ClaimsPrincipal> GetUserInfo(string accessToken)
        {
            var userInfoPrincipal = await _mfpAuthenticationClient.LoadUserInfo(accessToken);
            return userInfoPrincipal.Principal;
        }
    }
}
