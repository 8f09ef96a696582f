namespace Mps.Client.Mfp.Service.Commons.Implementation
{
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Extensions.Logging;
    using Mps.Client.Mfp.Service.Commons.Interfaces;
    using ElteLix.Mps.Client.Mfp.AssetTokenValidator.Interfaces;

    /// <summary>
    /// Class to look for the device's attestation token header on a request.
    /// Checks if attestation validation is required before validating the token.
    /// </summary>
    public class ConditionalWebApiAttestationTokenHandler : WebApiAttestationTokenHandler, IConditionalWebApiAttestationTokenHandler
    {
        /// <summary>
        /// This is consulted on every request before the base token check. When it reports "not
        /// required", the base SendAsync is bypassed and the request goes straight on. There is no
        /// catch around the check, so an exception from it propagates out of SendAsync instead of
        /// becoming a refusal.
        /// </summary>
        private IAttestationTokenValidationSettings _attestationTokenValidationSettings;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConditionalWebApiAttestationTokenHandler"/> class.
        /// </summary>
        /// <param name="attestationTokenValidationSettings">Service to determine if attestation validation is required.</param>
        /// <param name="assetTokenValidator">Service to validate the tokenized header.</param>
        /// <param name="logger">Handles logging of errors encountered.</param>
        /// <param name="commonMetrics">Handles metric counters in the system.</param>
        public ConditionalWebApiAttestationTokenHandler(IAttestationTokenValidationSettings attestationTokenValidationSettings, IAssetTokenValidator assetTokenValidator, ILogger<ConditionalWebApiAttestationTokenHandler> logger, CommonMetrics commonMetrics)
            : base(assetTokenValidator, logger, commonMetrics)
        {
            this._attestationTokenValidationSettings = attestationTokenValidationSettings;
        }

        /// <inheritdoc />
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // First check if attestation validation is required
            if (await this._attestationTokenValidationSettings.CheckIsAssetTokenValidationRequiredAsync())
            {
                // If required, perform the validation
                return await base.SendAsync(request, cancellationToken);
            }

            // If not required, skip validation and continue
            return await this.ContinueProcessing(request, cancellationToken);
        }
    }
}
