/*
 * Rejects requests whose client application version header is missing or incompatible, except on
 * waived paths. Requests with no headers object get 400. A missing or empty version header, or a
 * version that needs a user reset, gets 409 with the localized "client_reset_needed" text in the
 * requested language. An incompatible version that needs no reset gets 205, and a compatible one
 * passes on down the pipeline.
 */
using Mps.Client.Mfp.Service.Commons.Extensions;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.Service.Commons.Implementation
{
    public class WebApiVersionHandler : DelegatingHandler, IWebApiVersionHandler
    {
        private readonly ILogProvider _logProvider;
        protected readonly IAppVersionResolver _appVersionResolver;
        private readonly IStringLocalizer _stringLocalizer;
        private readonly string _appVersionHeader = "X-Evritro-ClientApplicationVersion";
        /// <summary>
        /// Matched as substrings anywhere in the lower-cased path, unlike the segment match in the
        /// attestation handler, so "/api/jobdata-export" is waived.
        /// </summary>
        private static List<string> _waivedPaths = new List<string> { "authsession", "mock", "authdebug", "jobdata", "device-unsecured", "callback-operation", "scanned-data", "permissions", "get-card-id", "scanned-file", "scan-job-status" };

        public WebApiVersionHandler(ILogProvider logProvider, IAppVersionResolver appVersionResolver, IStringLocalizer stringLocalizer)
        {
            _appVersionResolver = appVersionResolver;
            _logProvider = logProvider;
            _stringLocalizer = stringLocalizer;
        }

        /// <summary>
        /// Validate client application version
        /// </summary>
        /// <param name="headers">HTTP request headers containing client application version</param>
        /// <param name="httpStatusCode">HTTP status code out parameter</param>
        /// <param name="errorMessage">Error message out parameter</param>
        /// <returns>True if the client application version is compatible, otherwise false</returns>
        private bool IsCompatibleClientVersion(HttpRequestHeaders headers, out HttpStatusCode httpStatusCode, out string errorMessage)
        {
            if (headers == null)
            {
                httpStatusCode = HttpStatusCode.BadRequest;
                errorMessage = "Missing request headers.";
                return false;
            }
            string requestedLanguage = headers.GetRequestedLanguage();
            if (!headers.Contains(_appVersionHeader))
            {
                httpStatusCode = HttpStatusCode.Conflict;
                errorMessage = _stringLocalizer.GetString("client_reset_needed", requestedLanguage, "");
                return false;
            }
            // Only the first value of the header is checked.
            string clientApplicationVersion = headers.GetValues(_appVersionHeader).First();
            if (string.IsNullOrEmpty(clientApplicationVersion))
            {
                httpStatusCode = HttpStatusCode.Conflict;
                errorMessage = _stringLocalizer.GetString("client_reset_needed", requestedLanguage, "");
                return false;
            }
            // Compatibility is tested first; IsUserResetRequired is only consulted for an
            // incompatible version.
            if (_appVersionResolver.IsCompatibleVersion(clientApplicationVersion))
            {
                httpStatusCode = HttpStatusCode.OK;
                errorMessage = "";
                return true;
            }

            if (!_appVersionResolver.IsUserResetRequired(clientApplicationVersion))
            {
                httpStatusCode = HttpStatusCode.ResetContent;
                errorMessage = "Incompatible client application version.";
                return false;
            }

            httpStatusCode = HttpStatusCode.Conflict;
            errorMessage = _stringLocalizer.GetString("client_reset_needed", requestedLanguage, "");
            return false;
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // The || short-circuits, so waived paths never read headers, and the rejection below
            // is reached only after the check has set both out values.
            if (IsPathWaived(request.RequestUri.AbsolutePath.ToLower())
                || IsCompatibleClientVersion(request.Headers, out var httpStatusCode, out var errorMessage))
            {
                return base.SendAsync(request, cancellationToken);
            }

            return Task.FromResult(request.CreateResponse(httpStatusCode, errorMessage));
        }

        private bool IsPathWaived(string path)
        {
            // Example: "/v1/get-card-id/123" is waived because it contains "get-card-id".
            return _waivedPaths.Any(path.Contains);
        }
    }
}
