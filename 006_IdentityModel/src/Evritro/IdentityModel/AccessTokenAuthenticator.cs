using System;
using System.IdentityModel.Tokens.Jwt;
using System.Net.Http;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using IdentityModel.Client;
using Microsoft.Extensions.Caching.Distributed;
using Evritro.IdentityModel.Results;
using Evritro.IdentityModel.Validation;

namespace Evritro.IdentityModel
{
    /// <summary>
    /// Accepts a JWT access token only when it is signed by a key of the identity service (its
    /// discovery document), issued by it and in its lifetime. With caching on, a token found valid
    /// is remembered (by its hash) until it expires.
    /// </summary>
    public class AccessTokenAuthenticator : IAccessTokenAuthenticator
    {
        private readonly AccessTokenValidationOptions _options;
        private readonly IClock _clock;
        private readonly IDistributedCache _cache;
        private readonly IDiscoveryCache _discoveryCache;

        public AccessTokenAuthenticator(AccessTokenValidationOptions options, IClock clock, IDistributedCache cache)
        {
            _options = options;
            _clock = clock ?? new Clock();
            _cache = options.EnableCaching ? cache : null;
            var httpClient = options.HttpClient ?? new HttpClient();
            _discoveryCache = new DiscoveryCache(options.Authority, () => httpClient);
        }

        public async Task<AuthenticationResult> AuthenticateAsync(string token)
        {
            var cacheKey = _cache == null || string.IsNullOrWhiteSpace(token) ? null : _options.CacheKeyPrefix + Hash(token);
            if (cacheKey != null && await _cache.GetAsync(cacheKey).ConfigureAwait(false) != null)
            {
                var claims = new JwtSecurityTokenHandler().ReadJwtToken(token).Claims;
                return AuthenticationResult.Success(new ClaimsPrincipal(new ClaimsIdentity(claims, "jwt")));
            }

            var result = await JwtValidation.ValidateAsync(_discoveryCache, token, null, _clock).ConfigureAwait(false);
            if (result.IsError)
            {
                return new AuthenticationResult(result.Error, result.ErrorDescription);
            }

            var expires = new DateTimeOffset(DateTime.SpecifyKind(new JwtSecurityTokenHandler().ReadJwtToken(token).ValidTo, DateTimeKind.Utc));
            if (cacheKey != null && expires > DateTimeOffset.UtcNow)
            {
                await _cache.SetAsync(cacheKey, new byte[] { 1 }, new DistributedCacheEntryOptions { AbsoluteExpiration = expires }).ConfigureAwait(false);
            }

            return AuthenticationResult.Success(result.User);
        }

        private static string Hash(string token)
        {
            using (var sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(token)));
            }
        }
    }
}
