namespace Mps.Client.Mfp.Solvimex.Auth.WebApi.Implementation
{
    using System.Collections.Generic;

    using Mps.Client.Mfp.Service.Commons.Implementation;
    using Mps.Client.Mfp.Service.Commons.Interfaces;
    using Mps.Client.Mfp.Solvimex.Auth.WebApi.Interfaces;

    public class SolvimexAuthWebApiThrottlingHandler : WebApiThrottlingHandler, ISolvimexAuthWebApiThrottlingHandler
    {
        private const string AuthSessionRoute = "/solvimex/api/authSession/";
        public SolvimexAuthWebApiThrottlingHandler(
            IAttestationTokenValidationSettings attestationTokenValidationSettings,
            IThrottlingEnvironment throttlingEnvironment,
            IWebApiThrottleLogger webApiThrottleLogger)
            : base(
                throttlingEnvironment,
                webApiThrottleLogger)
        {
            // Only when attestation is always required does throttling switch from IP address to
            // client key.
            if (attestationTokenValidationSettings.PreCheckAssetTokenValidationRequirement()
                == AttestationTokenValidationRequirement.Always)
            {
                // Reason to disable Ip throttling: redirect from authSession can overwhelm client throttling by ip address.
                Policy.IpThrottling = false;
                Policy.ClientThrottling = true;
            }
            // whitelist this path, since it is redirected after a successful auth call.
            Policy.EndpointWhitelist = new List<string>
            {
                AuthSessionRoute
            };
        }
    }
}
