/*
 * Adds the UTC time of issue to a token response, so expiry can be measured from a stored token.
 */
using System;
using Newtonsoft.Json;

namespace Evritro.Rest
{
    public class AccessToken : AccessTokenResponse
    {
        public AccessToken() { }

        /// <summary>
        /// A null token type falls back to Bearer.
        /// </summary>
        public AccessToken(AccessTokenResponse response) : base(response.AccessToken, response.TokenType ?? "Bearer", response.ExpiresIn, response.RefreshToken, response.IdentityToken)
        {
            IssuedAt = DateTime.UtcNow;
        }

        [JsonProperty(PropertyName = "IssuedAt")]
        public DateTime IssuedAt { get; set; }
    }
}
