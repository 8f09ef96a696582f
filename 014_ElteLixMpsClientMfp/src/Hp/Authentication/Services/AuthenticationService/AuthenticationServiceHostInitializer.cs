using System;
using Autofac;
using Mps.Client.Mfp.Service.Commons.Implementation;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces;
using OXPd.Service.AuthenticationAgent;

namespace ElteLix.Mps.Client.Mfp.Hp.Authentication.Services.AuthenticationService
{
    /// <summary>
    /// Hosts the authentication agent service at {BaseUrl}hp/AuthenticationAgentService/AuthenticationAgentService.svc.
    /// </summary>
    public class AuthenticationServiceHostInitializer : SecuredServiceHostInitializerBase<AuthenticationAgentService, IAuthenticationAgentService>
    {
        private readonly string _serviceAddress;

        public AuthenticationServiceHostInitializer(ILifetimeScope lifetimeScope,
                                                    IAuthServiceEnvironment environmentService,
                                                    IAttestationTokenValidationSettings attestationTokenValidationSettings,
                                                    IAttestationTokenValidationBehavior authorizationHeaderBehavior,
                                                    IGlobalErrorHandlerBehavior globalErrorHandlerBehavior)
            : base(lifetimeScope, attestationTokenValidationSettings, authorizationHeaderBehavior, globalErrorHandlerBehavior)
        {
            _serviceAddress = environmentService.AuthenticationServiceAddress;
        }

        protected override System.ServiceModel.ServiceHost CreateServiceHost()
        {
            return new System.ServiceModel.ServiceHost(typeof(AuthenticationAgentService),
                                               new Uri[] { new Uri(_serviceAddress) });
        }

        protected override void TraceOpen()
        {
            Console.WriteLine("Service is started at: " + _serviceAddress);
        }

        protected override void TraceClose()
        {
            Console.WriteLine("Service at: " + _serviceAddress + " is now closed.");
        }
    }
}
