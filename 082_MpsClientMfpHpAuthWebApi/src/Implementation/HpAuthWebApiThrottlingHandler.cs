/*
 * Throttling handler that changes the base policy only in its constructor. Under mandatory
 * attestation it throttles by client instead of by IP, and in every case it replaces the whitelist
 * with api/authsession.
 */
using System.Collections.Generic;
using Mps.Client.Mfp.Hp.Auth.WebApi.Interfaces;
using Mps.Client.Mfp.Service.Commons.Implementation;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Hp.Auth.WebApi.Implementation
{
    public class HpAuthWebApiThrottlingHandler : WebApiThrottlingHandler, IHpAuthWebApiThrottlingHandler
    {
        public HpAuthWebApiThrottlingHandler(
            IAttestationTokenValidationSettings attestationTokenValidationSettings,
            IThrottlingEnvironment throttlingEnvironment, 
            IWebApiThrottleLogger webApiThrottleLogger) 
            : base(throttlingEnvironment, webApiThrottleLogger)
        {
            // For any other requirement the base class's IP and client settings stay as they were.
            if (attestationTokenValidationSettings.PreCheckAssetTokenValidationRequirement() == AttestationTokenValidationRequirement.Always)
            {
                // Don't do IpThrottling because there are multiple clients per IP address
                Policy.IpThrottling = false;
                Policy.ClientThrottling = true;
            }

            // A new list replaces whatever whitelist the base constructor set, rather than adding
            // to it.
            Policy.EndpointWhitelist = new List<string>()
            {
                "api/authsession",
            };
        }
    }

}
