using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using Autofac;
using Mps.Client.Mfp.Service.Commons.Interfaces;

namespace Mps.Client.Mfp.Service.Commons.Implementation
{
    /// <summary>
    /// Opens the WCF host of a service: every endpoint of contract <typeparamref name="TContract"/>
    /// gets <typeparamref name="TService"/> instances from an Autofac scope of their own, and every
    /// endpoint gets the global error handler.
    /// </summary>
    public abstract class ServiceHostInitializerBase<TService, TContract> : IServiceHostInitializer
    {
        private readonly ILifetimeScope _lifetimeScope;
        private readonly IEndpointBehavior _globalErrorHandlerBehavior;
        private ServiceHost _serviceHost;

        protected ServiceHostInitializerBase(ILifetimeScope lifetimeScope, IEndpointBehavior globalErrorHandlerBehavior)
        {
            _lifetimeScope = lifetimeScope;
            _globalErrorHandlerBehavior = globalErrorHandlerBehavior;
        }

        public ServiceHost Initialize()
        {
            _serviceHost = CreateServiceHost();
            if (_serviceHost.Description.Endpoints.Count == 0)
            {
                AddDefaultEndpoints(_serviceHost);
            }

            _serviceHost.Description.Behaviors.Add(new AutofacInstanceBehavior(_lifetimeScope));
            foreach (var endpoint in _serviceHost.Description.Endpoints)
            {
                // Mono binds a listener to the address its host name resolves to (any address for WCF's default
                // wildcard), one socket per address and port, and routes a request to prefixes naming its host before
                // wildcard ones: the endpoint names its host, as the web apps and the metrics listener on its port do.
                if (Type.GetType("Mono.Runtime") != null && endpoint.Binding is BasicHttpBinding binding)
                {
                    binding.HostNameComparisonMode = HostNameComparisonMode.Exact;
                }
                AddEndpointBehaviors(endpoint);
            }

            _serviceHost.Opened += (sender, args) => TraceOpen();
            _serviceHost.Closed += (sender, args) => TraceClose();
            _serviceHost.Open();
            return _serviceHost;
        }

        public void Dispose()
        {
            if (_serviceHost == null)
            {
                return;
            }
            try
            {
                if (_serviceHost.State == CommunicationState.Faulted)
                {
                    _serviceHost.Abort();
                }
                else
                {
                    _serviceHost.Close();
                }
            }
            catch (CommunicationException)
            {
                _serviceHost.Abort();
            }
            catch (TimeoutException)
            {
                _serviceHost.Abort();
            }
            _serviceHost = null;
        }

        // The endpoint AddDefaultEndpoints adds on Windows (Mono's WCF has no such method): the contract over
        // HTTP at each base address, with transport security for https.
        private static void AddDefaultEndpoints(ServiceHost serviceHost)
        {
            foreach (var address in serviceHost.BaseAddresses)
            {
                var security = address.Scheme == Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None;
                serviceHost.AddServiceEndpoint(typeof(TContract), new BasicHttpBinding(security), address);
            }
        }

        protected abstract ServiceHost CreateServiceHost();

        protected abstract void TraceOpen();

        protected abstract void TraceClose();

        protected virtual void AddEndpointBehaviors(ServiceEndpoint endpoint)
        {
            if (_globalErrorHandlerBehavior != null)
            {
                endpoint.EndpointBehaviors.Add(_globalErrorHandlerBehavior);
            }
        }

        private sealed class AutofacInstanceBehavior : IServiceBehavior
        {
            private readonly ILifetimeScope _lifetimeScope;

            public AutofacInstanceBehavior(ILifetimeScope lifetimeScope)
            {
                _lifetimeScope = lifetimeScope;
            }

            public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
            {
            }

            public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
            {
                foreach (ChannelDispatcher channelDispatcher in serviceHostBase.ChannelDispatchers)
                {
                    foreach (var endpointDispatcher in channelDispatcher.Endpoints)
                    {
                        if (endpointDispatcher.ContractName == ContractDescription.GetContract(typeof(TContract)).Name)
                        {
                            endpointDispatcher.DispatchRuntime.InstanceProvider = new AutofacInstanceProvider(_lifetimeScope);
                        }
                    }
                }
            }

            public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
            {
            }
        }

        private sealed class AutofacInstanceProvider : IInstanceProvider
        {
            private readonly ILifetimeScope _lifetimeScope;

            public AutofacInstanceProvider(ILifetimeScope lifetimeScope)
            {
                _lifetimeScope = lifetimeScope;
            }

            public object GetInstance(InstanceContext instanceContext) => GetInstance(instanceContext, null);

            public object GetInstance(InstanceContext instanceContext, Message message)
            {
                // An unregistered service is registered in the call's own scope, which lives as long as
                // the call, so the factories the service holds can still resolve from it.
                var registered = _lifetimeScope.IsRegistered(typeof(TService));
                var scope = _lifetimeScope.BeginLifetimeScope(b => { if (!registered) b.RegisterType(typeof(TService)); });
                instanceContext.Closed += (sender, args) => scope.Dispose();
                return scope.Resolve(typeof(TService));
            }

            public void ReleaseInstance(InstanceContext instanceContext, object instance)
            {
            }
        }
    }

    /// <summary>
    /// Service host whose endpoints also check the device attestation token, unless the settings
    /// never require it.
    /// </summary>
    public abstract class SecuredServiceHostInitializerBase<TService, TContract> : ServiceHostInitializerBase<TService, TContract>
    {
        private readonly IAttestationTokenValidationSettings _attestationTokenValidationSettings;
        private readonly IAttestationTokenValidationBehavior _attestationTokenValidationBehavior;

        protected SecuredServiceHostInitializerBase(
            ILifetimeScope lifetimeScope,
            IAttestationTokenValidationSettings attestationTokenValidationSettings,
            IAttestationTokenValidationBehavior attestationTokenValidationBehavior,
            IGlobalErrorHandlerBehavior globalErrorHandlerBehavior)
            : base(lifetimeScope, globalErrorHandlerBehavior)
        {
            _attestationTokenValidationSettings = attestationTokenValidationSettings;
            _attestationTokenValidationBehavior = attestationTokenValidationBehavior;
        }

        protected override void AddEndpointBehaviors(ServiceEndpoint endpoint)
        {
            base.AddEndpointBehaviors(endpoint);
            if (_attestationTokenValidationSettings.PreCheckAssetTokenValidationRequirement() != AttestationTokenValidationRequirement.Never)
            {
                endpoint.EndpointBehaviors.Add(_attestationTokenValidationBehavior);
            }
        }
    }
}
