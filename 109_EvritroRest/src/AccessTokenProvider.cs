/*
 * Builds authorization headers from the token the storage currently holds, and offers an expiry
 * check that counts a token as expired thirty minutes before it ends.
 */
using System;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace Evritro.Rest
{
    public class AccessTokenProvider : ITokenProvider
    {
        private readonly IAccessTokenStorage _accessTokenStorage;

        public AccessTokenProvider(IAccessTokenStorage accessTokenStorage)
        {
            _accessTokenStorage = accessTokenStorage;
        }

        public async Task<AuthenticationHeaderValue> GetAuthenticationHeaderAsync(CancellationToken cancellationToken)
        {
            // A null token type falls back to Bearer.
            return new AuthenticationHeaderValue(_accessTokenStorage.Token.TokenType ?? "Bearer", _accessTokenStorage.Token.AccessToken);
        }

        private static readonly TimeSpan ExpirationThreshold = TimeSpan.FromMinutes(30);

        /// <summary>
        /// For example, a token issued at 12:00 with ExpiresIn 3600 ends at 13:00, so this is true
        /// from 12:30. A null ExpiresIn counts as zero seconds.
        /// </summary>
        protected virtual bool AccessTokenExpired => DateTime.UtcNow + ExpirationThreshold >= _accessTokenStorage.Token.IssuedAt + TimeSpan.FromSeconds(_accessTokenStorage.Token.ExpiresIn ?? 0);
    }
}
