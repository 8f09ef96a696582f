/*
 * Creates the WCF ServiceHost that serves AuthorizationAgentService under the
 * IAuthorizationAgentService contract, at the address from
 * IAuthServiceEnvironment.AuthorizationServiceAddress. The lifetime scope, the attestation
 * settings and the attestation and error-handler behaviors are passed straight to the base class.
 * This class itself supplies only the host and the console trace messages.
 */
using System;
using Autofac;
using Mps.Client.Mfp.Service.Commons.Implementation;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces;
using OXPd.Service.AuthorizationAgent;

namespace ElteLix.Mps.Client.Mfp.Hp.Authentication.Services.AuthorizationService
{
    /// <summary>
    /// Authorization service initializer
    /// </summary>
    public class AuthorizationServiceHostInitializer : SecuredServiceHostInitializerBase<AuthorizationAgentService, IAuthorizationAgentService>
    {
        private readonly string _serviceAddress;

        /// <summary>
        /// Constructor
        /// </summary>
        public AuthorizationServiceHostInitializer(ILifetimeScope lifetimeScope,
                                                    IAuthServiceEnvironment environmentService,
                                                    IAttestationTokenValidationSettings attestationTokenValidationSettings,
                                                    IAttestationTokenValidationBehavior authorizationHeaderBehavior, 
                                                    IGlobalErrorHandlerBehavior globalErrorHandlerBehavior)
            : base(lifetimeScope, attestationTokenValidationSettings, authorizationHeaderBehavior, globalErrorHandlerBehavior)
        {
            // Read once at construction; the string is kept, so a later change in the environment
            // does not move the host.
            _serviceAddress = environmentService.AuthorizationServiceAddress;
        }
        
        /// <summary>
        /// Create Service Host
        /// </summary>
        protected override System.ServiceModel.ServiceHost CreateServiceHost()
        {
            // The Uri constructor throws UriFormatException if the configured address is not an
            // absolute URI.
            return new System.ServiceModel.ServiceHost(typeof(AuthorizationAgentService),
                                               new Uri[] { new Uri(_serviceAddress) });
        }

        /// <summary>
        /// Writes to the console only; neither trace hook logs through ILogProvider.
        /// </summary>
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
