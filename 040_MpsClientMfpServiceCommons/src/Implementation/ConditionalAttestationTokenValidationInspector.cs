namespace Mps.Client.Mfp.Service.Commons.Implementation
{
    using System;
    using System.Net;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Dispatcher;
    using System.ServiceModel.Web;
    using ElteLix.Mps.Client.Mfp.AssetTokenValidator.Interfaces;
    using ElteLix.Mps.Client.Mfp.Constants;
    using ElteLix.Mps.Client.Mfp.Interfaces;
    using Mps.Client.Mfp.Service.Commons.Interfaces;
    using Mps.Client.Mfp.Service.Commons.Web.Interfaces;

    /// <summary>
    /// Class to look for the device's attestation token header on a request.
    /// Checks if attestation validation is required before validating the token.
    /// </summary>
    public class ConditionalAttestationTokenValidationInspector : IAttestationTokenValidationInspector
    {
        private IAssetTokenValidator _assetTokenValidator;
        private ILogProvider _logger;
        private IWcfRequestDataResolver _wcfRequestDataResolver;
        private IAttestationTokenValidationSettings _attestationTokenValidationSettings;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConditionalAttestationTokenValidationInspector"/> class.
        /// </summary>
        /// <param name="attestationTokenValidationSettings">Service to determine if attestation validation is required.</param>
        /// <param name="assetTokenValidator">Service to validate the tokenized header.</param>
        /// <param name="logger">Handles logging of errors encountered.</param>
        /// <param name="wcfRequestDataResolver">Used to resolve data about a wcf request including IP address.</param>
        public ConditionalAttestationTokenValidationInspector(IAttestationTokenValidationSettings attestationTokenValidationSettings, IAssetTokenValidator assetTokenValidator, ILogProvider logger, IWcfRequestDataResolver wcfRequestDataResolver)
        {
            this._assetTokenValidator = assetTokenValidator;
            this._logger = logger;
            this._wcfRequestDataResolver = wcfRequestDataResolver;
            this._attestationTokenValidationSettings = attestationTokenValidationSettings;
        }

        /// <inheritdoc />
        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            // This starts as true so that a failure of the settings check itself counts as
            // "validation required" and is refused.
            var validationRequired = true;
            try
            {
                // First check if attestation validation is required
                validationRequired = this._attestationTokenValidationSettings.CheckIsAssetTokenValidationRequiredAsync().GetAwaiter().GetResult();
                if (validationRequired)
                {
                    this._assetTokenValidator.ValidateBasicAuthHeader(WebOperationContext.Current?.IncomingRequest?.Headers["Authorization"]);
                }
            }
            catch (Exception ex)
            {
                this._logger.Runtime.LogError(Vendor.Spp, ex, "Invalid Device attestation token. error: " + ex.Message + ", path: " + OperationContext.Current?.EndpointDispatcher?.EndpointAddress?.Uri?.ToString() + ", from ip address: " + this._wcfRequestDataResolver.GetIpAddress());
                // validationRequired is still true here when the settings check threw, so that
                // failure is refused in the same way as a bad token.
                if (validationRequired)
                {
                    // This uses the same runtime-dependent refusal, including the reply sent
                    // directly on Mono.
                    throw AttestationTokenValidationInspector.Unauthorized();
                }
            }

            // returning null allows the request to continue
            return null;
        }

        /// <inheritdoc />
        public void BeforeSendReply(ref Message reply, object correlationState)
        {
            // not interested
        }
    }
}
