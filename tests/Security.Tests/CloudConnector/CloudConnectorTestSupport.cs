using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text;
using System.Threading;
using Evritro.Mps.JsonRpc;
using Mps.Client.Mfp.SecureJobIndexerProxy.Implementations;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Newtonsoft.Json;

namespace Security.Tests.CloudConnector
{
    /// <summary>
    /// Stands for a cloud-side interface: records every call and answers with defaults.
    /// </summary>
    internal class Recorder<T> : RealProxy where T : class
    {
        private readonly BlockingCollection<(string Name, object[] Args)> _calls = new BlockingCollection<(string, object[])>();

        public Recorder() : base(typeof(T)) { }

        public T Instance => (T)GetTransparentProxy();

        public object[] Next(string name)
        {
            while (_calls.TryTake(out var call, TimeSpan.FromSeconds(15)))
            {
                if (call.Name == name)
                {
                    return call.Args;
                }
            }
            throw new TimeoutException(name + " was not called");
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            _calls.Add((call.MethodName, call.Args));
            var returnType = ((MethodInfo)call.MethodBase).ReturnType;
            var result = returnType.IsValueType && returnType != typeof(void) ? Activator.CreateInstance(returnType) : null;
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }
    }

    /// <summary>The site's identity; its authorization is a readable mark of the signed bytes.</summary>
    internal sealed class TestClientIdentity : IClientIdentity
    {
        public Guid CustomerId { get; set; } = Guid.NewGuid();
        public Guid MachineId { get; set; } = Guid.NewGuid();
        public string GetAuthorization(byte[] tag) => $"signed {CustomerId}:" + Encoding.UTF8.GetString(tag);
    }

    /// <summary>The cloud accepts only connectors that signed the tag with the test identity.</summary>
    internal sealed class TestAuthorizationValidator : IAuthorizationValidator
    {
        private readonly TestClientIdentity _identity;
        public TestAuthorizationValidator(TestClientIdentity identity) => _identity = identity;
        public bool ValidateAuthorization(string auth, string tag) => auth == $"signed {_identity.CustomerId}:" + tag;
    }

    internal sealed class TestBeaconSettings : IBeaconCommunicationSettings
    {
        public TestBeaconSettings(string cloudConnectorEndpoint)
        {
            CommunicationConfig = JsonConvert.DeserializeObject<CommunicationConfiguration>(
                JsonConvert.SerializeObject(new { Services = new { CloudConnector = new { Endpoint = cloudConnectorEndpoint } } }));
        }

        public CommunicationConfiguration CommunicationConfig { get; }
    }
}
