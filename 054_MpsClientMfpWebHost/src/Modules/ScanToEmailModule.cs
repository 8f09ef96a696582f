/*
 * Exposes one GET endpoint that reports whether the device's current user can obtain an
 * email-scoped access token from the external token service. GetUserAuthorizedStatus gets the
 * asset id from the request through the header resolver, loads that device's session and exchanges
 * the user's access token for an email token; success gives 200 with an empty JSON string. A
 * customer not attached to the office service gets 412, a library error keeps its own status and
 * adds a JSON body, and anything else gets 500. HandleError may raise any of these to 503 for
 * network-like messages.
 */
using Mps.Client.Mfp.Service.Commons.Office365.Interfaces;
using Mps.Client.Mfp.WebHost.Exceptions;
using Mps.Client.Mfp.WebHost.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Newtonsoft.Json;
using Nancy;
using Nancy.Conventions;
using Nancy.Security;
using Evritro.Exceptions;
using Evritro.Mps.SecurePullPrint.iMFP;
using System;
using Mps.Client.Mfp.WebHost.Extensions;
using System.Threading.Tasks;
using Evritro.Mfp.Services.Lib.Session.Interfaces;

namespace Mps.Client.Mfp.WebHost.Modules
{
    internal class ScanToEmailModule : NancyModule
    {
        /// <summary>
        /// Resource type sent to the token service to request an email-scoped token.
        /// </summary>
        private const string EmailResourceRype = "email";
        private readonly ILogProvider _logger;
        private readonly IOffice365TokenService _office365TokenService;
        private readonly INancyHeaderResolver _nancyHeaderResolver;
        private readonly ISessionService _sessionService;

        public ScanToEmailModule(
            ILogProvider logger,
            IOffice365TokenService office365TokenService,
            INancyHeaderResolver nancyHeaderResolver,
            ISessionService sessionService)
        {
            _logger = logger;
            _office365TokenService = office365TokenService;
            _nancyHeaderResolver = nancyHeaderResolver;
            _sessionService = sessionService;
            Get["api/email/check-user-authorized-status", true] = async (parameters, ct) => await GetUserAuthorizedStatus();
        }


        public async Task<Response> GetUserAuthorizedStatus()
        {
            var methodName = $"[{nameof(ScanToEmailModule)}.{nameof(GetUserAuthorizedStatus)}]";
            try
            {
                var assetId = _nancyHeaderResolver.GetAssetIdFromRequest(Request);
                var session = await _sessionService.GetSessionAsync(assetId);
                // The token itself is discarded; only whether retrieval throws matters. A null
                // session or user fails here and ends in the general catch with 500.
                var token = await GetOffice365Token(session, EmailResourceRype);
                // AsJson of an empty string sends the JSON literal "" with status 200.
                return Response.AsJson(string.Empty);
            }
            catch (CustomerNotAttachedToOfficeException coe)
            {
                // This catch comes before the broader ones so this case gets 412; HandleError can
                // still turn it into 503.
                _logger.Runtime.LogError(Vendor.NoVendorSpecific, coe, $"{methodName} Error occured because email is not associated with office365.");
                return HandleError(HttpStatusCode.PreconditionFailed, coe);
            }
            catch (EvritroException pe)
            {
                _logger.Runtime.LogError(Vendor.NoVendorSpecific, pe, $"{methodName} Error occured while exchanging token for accessing external provider.");
                // The body keeps the error's original code and status even when HandleError raises
                // the returned status. For example, a 401 error whose message contains "did not
                // properly respond" is sent as 503 with httpStatusCode 401 in the body.
                var errorObject = new { error = pe.Error.ErrorCode, httpStatusCode = pe.Error.HttpStatusCode };
                var errorResponse = HandleError((HttpStatusCode)pe.Error.HttpStatusCode.Value, pe);
                return Response.AsJson(errorObject, errorResponse.StatusCode);
            }
            catch (Exception e)
            {
                _logger.Runtime.LogError(Vendor.NoVendorSpecific, e, $"{methodName} Error occured while getting authorization status.");
                return HandleError(HttpStatusCode.InternalServerError, e);
            }
        }
        private async Task<ExternalAccessToken> GetOffice365Token(Evritro.Mfp.Services.Lib.Session.Interfaces.ISession session, string resourceType)
        {
            // Passes the session user's access token; the resource type selects which external
            // token is requested.
            return await _office365TokenService.GetOffice365TokenAsync(session.User.AccessToken, resourceType);
        }
        /// <summary>
        /// Same phrase tests and 503 rule as the QR module's HandleError, so a change to the
        /// phrases needs making in both; only the status survives, with no body.
        /// </summary>
        private Response HandleError(HttpStatusCode statusCode, Exception e)
        {
         
            var errorCode = e.Message;
            if (!string.IsNullOrEmpty(errorCode))
            {
                var message = errorCode.ToLower();
                if (message.Contains("error connecting to") || message.Contains("did not properly respond") || message.Contains("failed to respond"))
                {
                    errorCode = "errorNetwork";
                }
            }
            else
            {
                if (e.InnerException != null && (e.InnerException.Message.ToLower().Contains("unable to connect")))
                {
                    errorCode = "errorNetwork";
                }
            }
            if (errorCode == "errorNetwork")
            {
                statusCode = HttpStatusCode.ServiceUnavailable;
            }
            return new Response { StatusCode = statusCode };
        }
    }
}
