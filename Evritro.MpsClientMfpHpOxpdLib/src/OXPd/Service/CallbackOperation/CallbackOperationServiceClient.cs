using System;
using System.ServiceModel;

// The XML serializer format is named on each operation too: Mono's WCF honours it only there (on the
// contract alone it falls back to the data contract serializer).
namespace Evritro.MpsClientMfpHpOxpdLib.OXPd.Service.CallbackOperation
{
    [ServiceContract(Namespace = "urn:oxpd:service:CallbackOperation")]
    [XmlSerializerFormat]
    public interface ICallbackOperationService
    {
        [OperationContract, XmlSerializerFormat]
        GetCallbackAgentsResponse GetCallbackAgents(GetCallbackAgentsRequest request);

        [OperationContract, XmlSerializerFormat]
        void RegisterCallbackAgent(CallbackAgentConfiguration callbackAgentConfiguration);

        [OperationContract, XmlSerializerFormat]
        void UnregisterCallbackAgent(string agentId);

        [OperationContract, XmlSerializerFormat]
        void TriggerCallback(string agentId, string runtimeAuthorizationToken);
    }

    /// <summary>
    /// WCF client of the device's CallbackOperation service (HTTPS, basic authentication with the device credentials).
    /// The parameterless form has no endpoint and only serves as a placeholder that can be closed.
    /// </summary>
    public class CallbackOperationServiceClient
    {
        private readonly ChannelFactory<ICallbackOperationService> _factory;
        private ICallbackOperationService _channel;

        public CallbackOperationServiceClient()
        {
        }

        public CallbackOperationServiceClient(string remoteAddress, string userName, string password)
        {
            var binding = new BasicHttpsBinding();
            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
            _factory = new ChannelFactory<ICallbackOperationService>(binding, new EndpointAddress(remoteAddress));
            _factory.Credentials.UserName.UserName = userName;
            _factory.Credentials.UserName.Password = password;
        }

        private ICallbackOperationService Channel
        {
            get
            {
                if (_factory == null)
                {
                    throw new InvalidOperationException("No CallbackOperation service address was given.");
                }
                return _channel ?? (_channel = _factory.CreateChannel());
            }
        }

        public GetCallbackAgentsResponse GetCallbackAgents(GetCallbackAgentsRequest request) => Channel.GetCallbackAgents(request);

        public void RegisterCallbackAgent(CallbackAgentConfiguration callbackAgentConfiguration) => Channel.RegisterCallbackAgent(callbackAgentConfiguration);

        public void UnregisterCallbackAgent(string agentId) => Channel.UnregisterCallbackAgent(agentId);

        public void TriggerCallback(string agentId, string runtimeAuthorizationToken) => Channel.TriggerCallback(agentId, runtimeAuthorizationToken);

        public void Close()
        {
            if (_factory == null)
            {
                return;
            }
            try
            {
                (_channel as ICommunicationObject)?.Close();
                _factory.Close();
            }
            catch (Exception)
            {
                (_channel as ICommunicationObject)?.Abort();
                _factory.Abort();
            }
        }
    }
}
