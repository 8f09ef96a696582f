using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Mps.Client.Mfp.Xerox.Utils;
using Mps.Client.Mfp.Xerox.Utils.SoapHelpers;

namespace ElteLix.Mps.Client.Mfp.Xerox.ConvAuth
{
    /// <summary>
    /// Logs which device (asset) a convenience authentication request comes from, read from the
    /// query string the deployment set as the device's server path.
    /// </summary>
    public class ConvAuthMessageInspectorBehavior : IMessageInspectorBehavior, IDispatchMessageInspector
    {
        private readonly ILogProvider _logger;

        public ConvAuthMessageInspectorBehavior(ILogProvider logger)
        {
            _logger = logger;
        }

        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            var query = request.Headers.To?.Query;
            if (!string.IsNullOrEmpty(query))
            {
                var queryParams = ConvAuthQueryParams.Parse(_logger, query.TrimStart('?'));
                if (queryParams != null)
                {
                    _logger.Runtime.LogVerbose(Vendor.Xerox, $"[{nameof(ConvAuthMessageInspectorBehavior)}] Request {request.Headers.Action} from asset {queryParams.AssetId}");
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
