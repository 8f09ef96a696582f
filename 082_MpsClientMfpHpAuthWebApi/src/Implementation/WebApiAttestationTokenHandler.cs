/*
 * Rejects requests whose device attestation token fails validation before they reach the inner
 * handler. SendAsync reads the token and hands it to the asset-token validator. Any exception
 * raised while reading or validating is logged with the path and client IP, and it becomes a 401
 * response. Otherwise the request continues through ContinueProcessing.
 */
using Microsoft.Extensions.Logging;
using Mps.Client.Mfp.Hp.Auth.WebApi.Interfaces;
using ElteLix.Mps.Client.Mfp.AssetTokenValidator.Interfaces;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.Hp.Auth.WebApi.Implementation
{
    public class WebApiAttestationTokenHandler : DelegatingHandler, IWebApiAttestationTokenHandler
    {

        protected readonly ILogger _logger;
        protected readonly IAssetTokenValidator _assetTokenValidator;

        public WebApiAttestationTokenHandler(IAssetTokenValidator assetTokenValidator, ILogger logger)
        {
            _assetTokenValidator = assetTokenValidator;
            _logger = logger;
        }

        /// <summary>
        /// Calls DelegatingHandler's SendAsync rather than this class's override, so subclasses can
        /// forward a request without validating it.
        /// </summary>
        protected Task<HttpResponseMessage> ContinueProcessing(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            return base.SendAsync(request, cancellationToken);
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            string authHeader = "";
            try
            {
                // Authorization takes priority, and X-Evritro-AttestationToken is read only when
                // Authorization is absent. Only the first value is used. If neither header exists,
                // GetValues throws and the request gets a 401.
                authHeader = request?.Headers.Contains("Authorization")==true
                    ? request?.Headers.GetValues("Authorization").First()
                    : request?.Headers.GetValues("X-Evritro-AttestationToken")
                        .First();
                // A failed validation is detected only by an exception. Any return value is
                // ignored.
                _assetTokenValidator.ValidateBasicAuthHeader(authHeader);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex,
                    "Invalid Device attestation token. error: " + ex.Message +
                    ", path: " + request?.RequestUri +
                    ", from ip address: " + (request != null ? request.GetOwinContext().Request.RemoteIpAddress : null));
                return Task.FromResult(request.CreateResponse(HttpStatusCode.Unauthorized,
                    "Invalid Device attestation token. You may need to re-secure your device."));
            }
            return ContinueProcessing(request, cancellationToken);
        }
    }
}
