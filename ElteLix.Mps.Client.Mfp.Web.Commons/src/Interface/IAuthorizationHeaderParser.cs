using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using Evritro.Rest;

namespace ElteLix.Mps.Client.Mfp.Web.Commons.Interface
{
    public interface IAuthorizationHeaderParser
    {
        AccessToken Retrieve(HttpRequestMessage request);

        string TryRetrieveTokenFromHeader(HttpRequestHeaders headers);

        string TryRetrieveTokenFromHeader(IDictionary<string, IEnumerable<string>> headers);

        Guid GetAssetIdFromHeaders(HttpRequestHeaders headers);

        AccessTokenResponse GetAccessTokenFromHeaders(HttpRequestHeaders headers);
    }
}
