using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;
using Evritro.Rest;

namespace ElteLix.Mps.Client.Mfp.Web.Commons.Implementation
{
    /// <summary>
    /// Reads the bearer token from request headers. A device's bearer starts with its asset id
    /// ("&lt;assetId&gt;" or "&lt;assetId&gt;_&lt;rest&gt;"); a Ricoh device's rest is the signed-in user's access token.
    /// </summary>
    public class AuthorizationHeaderParser : IAuthorizationHeaderParser
    {
        private const string AuthorizationHeader = "Authorization";
        private const string BearerScheme = "Bearer";

        public AccessToken Retrieve(HttpRequestMessage request)
        {
            var token = TryRetrieveTokenFromHeader(request?.Headers);
            return token == null ? null : new AccessToken { AccessToken = token, TokenType = BearerScheme };
        }

        public string TryRetrieveTokenFromHeader(HttpRequestHeaders headers)
        {
            if (headers == null || !headers.TryGetValues(AuthorizationHeader, out var values))
            {
                return null;
            }
            return ParseBearer(values.FirstOrDefault());
        }

        public string TryRetrieveTokenFromHeader(IDictionary<string, IEnumerable<string>> headers)
        {
            var key = headers?.Keys.FirstOrDefault(k => k.Equals(AuthorizationHeader, StringComparison.OrdinalIgnoreCase));
            if (key == null)
            {
                return null;
            }
            return ParseBearer(headers[key]?.FirstOrDefault());
        }

        public Guid GetAssetIdFromHeaders(HttpRequestHeaders headers)
        {
            var token = TryRetrieveTokenFromHeader(headers);
            if (token == null || !Guid.TryParse(token.Split('_')[0], out var assetId))
            {
                throw new ApplicationException("Authorization header carries no asset id.");
            }
            return assetId;
        }

        public AccessTokenResponse GetAccessTokenFromHeaders(HttpRequestHeaders headers)
        {
            var token = TryRetrieveTokenFromHeader(headers);
            if (token == null)
            {
                throw new ApplicationException("Authorization header is missing.");
            }
            // The access token follows the asset id: "<assetId>_<access token>".
            return new AccessToken { AccessToken = token.Substring(token.IndexOf('_') + 1), TokenType = BearerScheme };
        }

        private static string ParseBearer(string headerValue)
        {
            if (string.IsNullOrWhiteSpace(headerValue))
            {
                return null;
            }
            var parts = headerValue.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length != 2 || !parts[0].Equals(BearerScheme, StringComparison.OrdinalIgnoreCase))
            {
                throw new ApplicationException("Authorization header is not a bearer token.");
            }
            return parts[1].Trim();
        }
    }
}
