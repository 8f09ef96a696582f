/*
 * Holds the fields of a token response under fixed JSON names. Its constructors are protected, so
 * only derived types such as AccessToken can create instances directly.
 */
using Newtonsoft.Json;

namespace Evritro.Rest
{
    public class AccessTokenResponse
    {
        protected AccessTokenResponse() { }

        /// <summary>
        /// Every parameter is optional, so a derived type can pass just the fields it has.
        /// </summary>
        protected AccessTokenResponse(string accessToken = null, string tokenType = null, long? expiresIn = null, string refreshToken = null, string identityToken = null)
        {
            AccessToken = accessToken;
            TokenType = tokenType;
            ExpiresIn = expiresIn;
            RefreshToken = refreshToken;
            IdentityToken = identityToken;
        }

        [JsonProperty(PropertyName = "AccessToken")]
        public string AccessToken { get; set; }

        [JsonProperty(PropertyName = "TokenType")]
        public string TokenType { get; set; }

        /// <summary>
        /// Lifetime in seconds, counted from IssuedAt by the provider's expiry check. It is null
        /// when the response gives none.
        /// </summary>
        [JsonProperty(PropertyName = "ExpiresIn")]
        public long? ExpiresIn { get; set; }

        [JsonProperty(PropertyName = "RefreshToken")]
        public string RefreshToken { get; set; }

        [JsonProperty(PropertyName = "IdentityToken")]
        public string IdentityToken { get; set; }
    }
}
