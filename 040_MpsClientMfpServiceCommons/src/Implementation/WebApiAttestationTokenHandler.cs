using Microsoft.Extensions.Logging;
using Owin;
using ElteLix.Mps.Client.Mfp.AssetTokenValidator.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.Service.Commons.Implementation
{
    /// <summary>
    /// A message handler that checks each request's device attestation before passing it down the
    /// pipeline. Paths containing a waived segment skip the check. Otherwise the token comes from
    /// X-Evritro-AttestationToken, or from Authorization if that header is absent; values starting
    /// with "Basic " go to basic-auth validation and all others to token validation. Any exception,
    /// including a missing header, produces a 401 and an error log with the client address. The
    /// finally block counts every request in the metric, waived ones included.
    /// </summary>
    public class WebApiAttestationTokenHandler : DelegatingHandler, IWebApiAttestationTokenHandler
    {
        protected readonly ILogger<WebApiAttestationTokenHandler> _logger;
        protected readonly IAssetTokenValidator _assetTokenValidator;
        private readonly CommonMetrics _commonMetrics;
        /// <summary>
        /// Compared against whole lower-cased path segments, not substrings.
        /// </summary>
        private static List<string> _waivedPaths = new List<string> { "authsession", "mock", "authdebug", "scanned-file" };

        public WebApiAttestationTokenHandler(IAssetTokenValidator assetTokenValidator, ILogger<WebApiAttestationTokenHandler> logger, CommonMetrics commonMetrics)
        {
            _assetTokenValidator = assetTokenValidator;
            _logger = logger;
            _commonMetrics = commonMetrics;
        }

        protected Task<HttpResponseMessage> ContinueProcessing(
           HttpRequestMessage request,
           CancellationToken cancellationToken)
        {
            return base.SendAsync(request, cancellationToken);
        }

        protected override Task<HttpResponseMessage> SendAsync(
            HttpRequestMessage request,
            CancellationToken cancellationToken)
        {
            string headerValue = "";
            try
            {
                // Skip validation for waived paths
                if (request != null && IsPathWaived(request.RequestUri.AbsolutePath.ToLower()))
                {
                    // The finally block still counts this request.
                    return ContinueProcessing(request, cancellationToken);
                }

                if (request?.Headers.Contains("X-Evritro-AttestationToken") == true)
                {
                    headerValue = request?.Headers.GetValues("X-Evritro-AttestationToken").First();
                }
                else
                {
                    // GetValues throws when Authorization is absent as well; that exception lands
                    // in the catch and produces a 401.
                    headerValue = request?.Headers.GetValues("Authorization").First();
                }
                // Only the exact, case-sensitive prefix "Basic " with a trailing space selects
                // basic-auth validation.
                if (headerValue.StartsWith("Basic "))
                {
                    _assetTokenValidator.ValidateBasicAuthHeader(headerValue);
                }
                else
                {
                    // Return values are ignored, so only an exception from the validator rejects
                    // the request.
                    _assetTokenValidator.ValidateToken(headerValue);
                }   
            }
            catch (Exception ex)
            {
                // Logs the X-Forwarded-For header when it is present, and otherwise the remote
                // address seen by OWIN.
                var clientIp = request.GetOwinContext().Request.Headers["X-Forwarded-For"] ?? request.GetOwinContext().Request.RemoteIpAddress; ;
                _logger.LogError(ex, $"Invalid Device attestation token. error: {ex.Message}, path: {request.RequestUri}, from ip address: {clientIp}");
                return Task.FromResult(request.CreateResponse(HttpStatusCode.Unauthorized, "Invalid Device attestation token. You may need to re-secure your device."));
            }
            finally
            {
                _commonMetrics.IncrementAttestationTokenEvents(1);
            }
            return ContinueProcessing(request, cancellationToken);
        }
        /// <summary>
        /// Example: "/api/authsession/start" is waived because one segment is "authsession", but
        /// "/api/authsessions" is not.
        /// </summary>
        private bool IsPathWaived(string path)
        {
            return path.Split('/').Any(segment => _waivedPaths.Contains(segment));
        }
    }
}
