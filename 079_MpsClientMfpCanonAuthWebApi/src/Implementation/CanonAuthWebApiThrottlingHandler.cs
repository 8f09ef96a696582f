/*
 * Configures the shared throttling handler for the Canon API. When attestation tokens are always
 * required, throttling switches from per-IP to per-client. In every case the authSession path is
 * added to the policy's endpoint whitelist. The Autofac module puts this handler in the pipeline
 * only when throttling is enabled.
 */
using Mps.Client.Mfp.Canon.Auth.WebApi.Interfaces;
using Mps.Client.Mfp.Service.Commons.Implementation;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using System.Collections.Generic;

namespace Mps.Client.Mfp.Canon.Auth.WebApi.Implementation
{
    public class CanonAuthWebApiThrottlingHandler : WebApiThrottlingHandler, ICanonAuthWebApiThrottlingHandler
    {
        public CanonAuthWebApiThrottlingHandler(IAttestationTokenValidationSettings attestationTokenValidationSettings,
            IThrottlingEnvironment throttlingEnvironment,
            IWebApiThrottleLogger webApiThrottleLogger) : base(throttlingEnvironment, webApiThrottleLogger) {

            if (attestationTokenValidationSettings.PreCheckAssetTokenValidationRequirement() == AttestationTokenValidationRequirement.Always) {
                Policy.IpThrottling = false;
                Policy.ClientThrottling = true;
            }

            // The whitelist entry has no trailing slash, while the attestation handlers are given
            // "/canon/api/authSession/".
            Policy.EndpointWhitelist = new List<string> {
                "/canon/api/authSession"
            };
        }
    }
}
