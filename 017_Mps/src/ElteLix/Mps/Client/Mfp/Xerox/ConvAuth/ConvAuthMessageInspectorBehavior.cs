using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using ElteLix.Mps.Client.Mfp.AssetTokenValidator.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Mps.Client.Mfp.Service.Commons.Implementation;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Xerox.Utils;
using Mps.Client.Mfp.Xerox.Utils.SoapHelpers;

namespace ElteLix.Mps.Client.Mfp.Xerox.ConvAuth
{
    /// <summary>
    /// Logs which device (asset) a convenience authentication request comes from, read from the
    /// query string the deployment set as the device's server path, and checks the device's secure
    /// asset token that path carries (as hex) when the settings require attestation, as the other
    /// device-facing hosts do.
    /// </summary>
    public class ConvAuthMessageInspectorBehavior : IMessageInspectorBehavior, IDispatchMessageInspector
    {
        private readonly ILogProvider _logger;
        private readonly IAttestationTokenValidationSettings _attestationTokenValidationSettings;
        private readonly IAssetTokenValidator _assetTokenValidator;

        public ConvAuthMessageInspectorBehavior(ILogProvider logger, IAttestationTokenValidationSettings attestationTokenValidationSettings, IAssetTokenValidator assetTokenValidator)
        {
            _logger = logger;
            _attestationTokenValidationSettings = attestationTokenValidationSettings;
            _assetTokenValidator = assetTokenValidator;
        }

        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            var query = request.Headers.To?.Query;
            ConvAuthQueryParams queryParams = null;
            if (!string.IsNullOrEmpty(query))
            {
                queryParams = ConvAuthQueryParams.Parse(_logger, query.TrimStart('?'));
                if (queryParams != null)
                {
                    _logger.Runtime.LogVerbose(Vendor.Xerox, $"[{nameof(ConvAuthMessageInspectorBehavior)}] Request {request.Headers.Action} from asset {queryParams.AssetId}");
                }
            }

            var requirement = _attestationTokenValidationSettings.PreCheckAssetTokenValidationRequirement();
            var validationRequired = true;
            try
            {
                validationRequired = requirement == AttestationTokenValidationRequirement.Always || (requirement == AttestationTokenValidationRequirement.DetermineAtRuntime
                    && _attestationTokenValidationSettings.CheckIsAssetTokenValidationRequiredAsync().GetAwaiter().GetResult());
                if (validationRequired)
                {
                    // The path carries the token as the hex of its bytes.
                    var hex = queryParams?.SecureAssetToken ?? "";
                    _assetTokenValidator.ValidateToken(System.Text.Encoding.UTF8.GetString(Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray()));
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Xerox, ex, "Invalid Device attestation token. error: " + ex.Message + ", path: " + request.Headers.To);
                if (validationRequired)
                {
                    throw AttestationTokenValidationInspector.Unauthorized();
                }
            }
            return null;
        }

        public void BeforeSendReply(ref Message reply, object correlationState)
        {
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            endpointDispatcher.DispatchRuntime.MessageInspectors.Add(this);
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }
}
