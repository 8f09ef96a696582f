/*
 * Sets the request throttling policy for the Ricoh auth Web API on top of the shared
 * WebApiThrottlingHandler. When attestation tokens are always validated, it throttles per client
 * instead of per IP, and in every case it sets the endpoint whitelist to the auth-session route.
 */
namespace Mps.Client.Mfp.Ricoh.Auth.WebApi.Implementation
{
    using System.Collections.Generic;

    using Interfaces;
    using Mps.Client.Mfp.Service.Commons.Implementation;
    using Mps.Client.Mfp.Service.Commons.Interfaces;

    public class RicohAuthWebApiThrottlingHandler : 
        WebApiThrottlingHandler, 
        IRicohAuthWebApiThrottlingHandler
    {
        /// <summary>
        /// Same text as the route that RicohAuthWebApiAutoFacModule gives to the attestation
        /// handlers.
        /// </summary>
        const string AuthSessionRoute = "/ricoh/api/authSession/";

        public RicohAuthWebApiThrottlingHandler
        (
            IAttestationTokenValidationSettings attestationTokenValidationSettings,
            IThrottlingEnvironment                throttlingEnvironment,
            IWebApiThrottleLogger                 webApiThrottleLogger
        ) : base
        (
            throttlingEnvironment,
            webApiThrottleLogger
        )
        {
            // The requirement is read once, at construction, so a later change to the setting does
            // not alter this policy.
            if (attestationTokenValidationSettings.PreCheckAssetTokenValidationRequirement() == 
                AttestationTokenValidationRequirement.Always)
            {
                // Do not use IP throttling if we have Attestation token validation.
                Policy.IpThrottling = false;
                Policy.ClientThrottling = true;
            }
            
            // The list is assigned rather than appended to, so this route is its only entry
            // whatever the base constructor put there.
            Policy.EndpointWhitelist = new List<string> 
            {
                AuthSessionRoute
            };
        }
    }
}
