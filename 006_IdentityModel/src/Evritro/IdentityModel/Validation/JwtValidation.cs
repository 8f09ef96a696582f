using System;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Threading.Tasks;
using IdentityModel.Client;
using Microsoft.IdentityModel.Tokens;

namespace Evritro.IdentityModel.Validation
{
    internal class JwtValidationResult
    {
        public bool IsError => Error != null;
        public string Error { get; set; }
        public string ErrorDescription { get; set; }
        public ClaimsPrincipal User { get; set; }
    }

    /// <summary>
    /// Validates a JWT with the issuer and signing keys of the discovery document.
    /// </summary>
    internal static class JwtValidation
    {
        public static async Task<JwtValidationResult> ValidateAsync(IDiscoveryCache discoveryCache, string token, string audience, IClock clock)
        {
            if (string.IsNullOrWhiteSpace(token))
            {
                return new JwtValidationResult { Error = "invalid_token", ErrorDescription = "No token." };
            }

            if (discoveryCache == null)
            {
                return new JwtValidationResult { Error = "invalid_configuration", ErrorDescription = "No discovery document to validate against." };
            }

            var discovery = await discoveryCache.GetAsync().ConfigureAwait(false);
            if (discovery.IsError)
            {
                return new JwtValidationResult { Error = "discovery_error", ErrorDescription = discovery.Error };
            }

            var parameters = new TokenValidationParameters
            {
                ValidIssuer = discovery.Issuer,
                ValidateIssuer = true,
                IssuerSigningKeys = new JsonWebKeySet(discovery.KeySet?.RawData ?? "{\"keys\":[]}").GetSigningKeys(),
                ValidateIssuerSigningKey = true,
                RequireSignedTokens = true,
                ValidateLifetime = true,
                RequireExpirationTime = true,
                LifetimeValidator = (notBefore, expires, securityToken, validationParameters) =>
                {
                    var now = clock.UtcNow.UtcDateTime;
                    var skew = validationParameters.ClockSkew;
                    return expires.HasValue && now - skew < expires.Value && (!notBefore.HasValue || notBefore.Value <= now + skew);
                },
                ValidAudience = audience,
                ValidateAudience = audience != null,
                NameClaimType = "name",
                RoleClaimType = "role"
            };

            try
            {
                var handler = new JwtSecurityTokenHandler { MapInboundClaims = false };
                var user = handler.ValidateToken(token, parameters, out _);
                return new JwtValidationResult { User = user };
            }
            catch (Exception e) when (e is SecurityTokenException || e is ArgumentException)
            {
                return new JwtValidationResult { Error = "invalid_token", ErrorDescription = e.Message };
            }
        }
    }
}
