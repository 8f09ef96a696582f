using System.Threading.Tasks;
using IdentityModel.Client;
using Evritro.IdentityModel.Validation.Models;
using Evritro.IdentityModel.Validation.Results;

namespace Evritro.IdentityModel.Validation
{
    /// <summary>
    /// Checks an identity token against the identity service's discovery document: signing key,
    /// issuer, lifetime and, when a client id is given, audience.
    /// </summary>
    public class IdentityTokenValidator : IIdentityTokenValidator
    {
        private readonly DiscoveryCache _discoveryCache;

        public IdentityTokenValidator(DiscoveryCache discoveryCache)
        {
            _discoveryCache = discoveryCache;
        }

        public async Task<IdentityTokenValidatorResult> ValidateAsync(IdentityTokenValidatorRequest request)
        {
            var result = await JwtValidation.ValidateAsync(_discoveryCache, request?.IdentityToken, request?.ClientId, new Clock()).ConfigureAwait(false);
            return new IdentityTokenValidatorResult
            {
                Error = result.Error,
                ErrorDescription = result.ErrorDescription,
                User = result.User
            };
        }
    }
}
