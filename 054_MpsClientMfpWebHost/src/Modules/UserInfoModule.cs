/*
 * Serves GET api/userinfo by pulling the bearer token out of the request headers and asking the
 * user info service for the matching user. The result is returned as JSON with 200. Any exception,
 * whether from header parsing, the token lookup or the service call, is logged and answered with a
 * bare 503.
 */
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Nancy;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;
using System;
using System.Linq;

namespace Mps.Client.Mfp.WebHost.Modules
{
    public class UserInfoModule : NancyModule
    {
        private ILogProvider _logger;
        private IUserInfoService _userInfoService;
        private IAuthorizationHeaderParser _authorizationHeaderParser;

        public UserInfoModule(
            ILogProvider logger,
            IUserInfoService userInfoService,
            IAuthorizationHeaderParser headerParser)
        {
            _logger = logger;
            _userInfoService = userInfoService;
            _authorizationHeaderParser = headerParser;

            Get["api/userinfo", true] = async (parameters, ct) =>
            {
                return await GetUserInfo();
            };
        }

        private async System.Threading.Tasks.Task<Nancy.Response> GetUserInfo()
        {
            var methodName = "[UserInfoModule.GetUserInfo]";

            try
            {
                // Headers become a plain dictionary for the parser; if Request.Headers is null,
                // null is passed on.
                var headers = Request.Headers?.ToDictionary(a => a.Key, a => a.Value);
                var accessToken = _authorizationHeaderParser.TryRetrieveTokenFromHeader(headers);

                // Only the raw token string is set on the model; no other token fields are filled.
                Evritro.Rest.AccessToken accessTokenModel = new Evritro.Rest.AccessToken { AccessToken = accessToken };

                UserInfo userInfo = await _userInfoService.GetUserInfoAsync(accessTokenModel);

                return Response.AsJson(userInfo, HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Unknown, ex,
                    $"{methodName} Error fetching user info");
                // The status is 503 whatever the cause, and the response has no body.
                return new Response { StatusCode = HttpStatusCode.ServiceUnavailable };
            }
        }
    }
}
