using System.Threading.Tasks;
using IdentityModel.Client;
using Evritro.IdentityModel.Results;
using Evritro.IdentityModel.Validation;

namespace Evritro.IdentityModel
{
    /// <summary>
    /// Accepts a JWT access token only when it is signed by a key of the identity service (its
    /// discovery document), issued by it, in its lifetime and, when an audience is given, meant
    /// for it.
    /// </summary>
    public class AccessTokenAuthenticator : IAccessTokenAuthenticator
    {
        private readonly IDiscoveryCache _discoveryCache;
        private readonly string _audience;
        private readonly IClock _clock;

        public AccessTokenAuthenticator(IDiscoveryCache discoveryCache, string audience = null, IClock clock = null)
        {
            _discoveryCache = discoveryCache;
            _audience = audience;
            _clock = clock ?? new Clock();
        }

        public async Task<AuthenticationResult> AuthenticateAsync(string token)
        {
            var result = await JwtValidation.ValidateAsync(_discoveryCache, token, _audience, _clock).ConfigureAwait(false);
            return result.IsError
                ? new AuthenticationResult(result.Error, result.ErrorDescription)
                : AuthenticationResult.Success(result.User);
        }
    }
}
