using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;

namespace ElteLix.Mps.Client.Mfp.Web.Commons.Implementation
{
    /// <summary>
    /// Builds a 302 to the secure print app with the device, token and endpoint in the query;
    /// empty values are left out.
    /// </summary>
    public class SecurePrintRedirecter : ISecurePrintRedirecter
    {
        public HttpResponseMessage GenerateRedirect(HttpRequestMessage request, SecurePrintRedirectData redirectData)
        {
            var response = request.CreateResponse(HttpStatusCode.Found);
            var parameters = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("internalEndpoint", redirectData.InternalEndpoint),
                new KeyValuePair<string, string>("deviceId", redirectData.DeviceId),
                new KeyValuePair<string, string>("token", redirectData.Token),
                new KeyValuePair<string, string>("vendor", redirectData.Vendor),
                new KeyValuePair<string, string>("profile", redirectData.Profile?.ToString().ToLowerInvariant()),
            };
            var query = string.Join("&", parameters.Where(p => !string.IsNullOrEmpty(p.Value))
                .Select(p => p.Key + "=" + Uri.EscapeDataString(p.Value)));
            response.Headers.Location = new Uri(redirectData.SecurePrintUrl + "?" + query);
            return response;
        }
    }
}
