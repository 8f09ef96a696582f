/*
 * Throttles requests with WebApiThrottle and keeps counters in an in-memory repository. The
 * default limit is 1000 requests per minute, with IP and endpoint throttling on, a configurable
 * per-minute cap for api/auth, and three whitelisted auth endpoints. Requests over the limit get
 * status 429 and a fixed message, and are logged through IWebApiThrottleLogger.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using WebApiThrottle;

namespace Mps.Client.Mfp.Service.Commons.Implementation
{
    public class WebApiThrottlingHandler : ThrottlingHandler, IWebApiThrottlingHandler
    {
        public WebApiThrottlingHandler(IThrottlingEnvironment throttlingEnvironment, IWebApiThrottleLogger webApiThrottleLogger)
        {
            Policy = BuildDefaultThrottlePolicy(throttlingEnvironment);
            Repository = new MemoryCacheRepository();
            Logger = webApiThrottleLogger;
            QuotaExceededResponseCode = (HttpStatusCode)429;
            QuotaExceededMessage = "Too many requests! Please try again later.";
        }

        /// <summary>
        /// Clients are told apart by their attestation token header, or "anon" when it is absent,
        /// together with their IP and the lower-cased request path.
        /// </summary>
        protected override RequestIdentity SetIdentity(System.Net.Http.HttpRequestMessage request)
        {
            var entry = new RequestIdentity
            {
                ClientKey = request.Headers.Contains("X-Evritro-AttestationToken") ? request.Headers.GetValues("X-Evritro-AttestationToken").First() : "anon",
                ClientIp = GetClientIp(request).ToString(),
                Endpoint = request.RequestUri.AbsolutePath.ToLowerInvariant()
            };

            return entry;
        }

        private ThrottlePolicy BuildDefaultThrottlePolicy(IThrottlingEnvironment throttlingEnvironment)
        {
            // The api/auth cap comes from throttlingEnvironment.AllowedConnectionsPerMinute, while
            // the per-minute value of 1000 applies to the other endpoints.
            return new ThrottlePolicy(perMinute: 1000)
            {
                IpThrottling = true,
                EndpointThrottling = true,
                EndpointRules = new Dictionary<string, RateLimits>
                {
                    { "api/auth",  new RateLimits { PerMinute = throttlingEnvironment.AllowedConnectionsPerMinute } }
                },
                EndpointWhitelist = new List<string>
                {
                    "api/authSession",
                    "api/authsession",
                    "api/authdebug"
                },
            };
        }

       /// <summary>
       /// Forwards to the base Policy, so a policy set through the interface replaces the one built
       /// in the constructor.
       /// </summary>
       ThrottlePolicy IWebApiThrottlingHandler.Policy { get { return Policy; } set { Policy = value; } }
    }
}
