using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Mps.Client.Mfp.Service.Commons.Constants;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Newtonsoft.Json;

namespace Mps.Client.Mfp.Canon.Auth.WebApi.Implementation
{
    /// <summary>
    /// Request, logging and serialization helpers the tracking controller calls.
    /// </summary>
    public static class CanonTrackingExtensions
    {
        public static string GetCustomerIdForApiRequests(this ICustomerContextHelper helper, HttpRequestMessage request)
        {
            return request.Headers.TryGetValues(RequestHeaderConstants.CustomerIdHeaderKey, out var values) ? values.FirstOrDefault() : null;
        }

        public static Task<Guid> ParseSecureEmbeddedAssetIdAsync(this IDeviceRequestHeaderParser parser, HttpRequestMessage request, CancellationToken cancellationToken)
        {
            return Task.FromResult(parser.GetAssetIdFromRequestHeaders(request.Headers));
        }

        public static void LogDebug(this ILogger logger, Vendor vendor, string message)
        {
            logger.LogVerbose(vendor, message);
        }

        public static string ToJson(this object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public static HttpResponseMessage CreateSuccessResponse(this HttpRequestMessage request)
        {
            return new HttpResponseMessage(HttpStatusCode.OK) { RequestMessage = request, Content = new StringContent(string.Empty) };
        }

        public static HttpResponseMessage CreateServerErrorResponse(this HttpRequestMessage request)
        {
            return new HttpResponseMessage(HttpStatusCode.InternalServerError) { RequestMessage = request, Content = new StringContent(string.Empty) };
        }

        public static HttpResponseMessage CreateUnauthorizedWwwAuthenticateHeaderResponse(this HttpRequestMessage request)
        {
            var response = new HttpResponseMessage(HttpStatusCode.Unauthorized) { RequestMessage = request, Content = new StringContent(string.Empty) };
            response.Headers.WwwAuthenticate.Add(new AuthenticationHeaderValue("Bearer"));
            return response;
        }
    }
}
