/*
 * Sets up the WCF host for StatisticsAgentService at the address read from the statistics
 * environment, and passes the attestation and error-handling behaviours to its secured base class.
 * The address is read once in the constructor, so a later change to the environment setting does
 * not affect this host.
 */
using System;
using Autofac;
using System.ServiceModel;
using Mps.Client.Mfp.Service.Commons.Implementation;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces;

namespace ElteLix.Mps.Client.Mfp.Hp.Statistics
{
    public class StatisticsServiceHostInitializer : SecuredServiceHostInitializerBase<StatisticsAgentService, OXPd.Service.StatisticsAgent.IStatisticsAgentService>
    {
        private readonly string _serviceAddress;

        public StatisticsServiceHostInitializer(ILifetimeScope lifetimeScope, IStatisticsEnvironment environmentService, IAttestationTokenValidationSettings attestationTokenValidationSettings, IAttestationTokenValidationBehavior authorizationHeaderBehavior, IGlobalErrorHandlerBehavior globalErrorHandlerBehavior) :
            base(lifetimeScope, attestationTokenValidationSettings, authorizationHeaderBehavior, globalErrorHandlerBehavior)
        {
            _serviceAddress = environmentService.StatisticsServiceAddress;
        }

        protected override ServiceHost CreateServiceHost()
        {
            // The Uri constructor throws if the configured address is null or not an absolute URI.
            return new ServiceHost(typeof(StatisticsAgentService), new Uri(_serviceAddress));
        }

        protected override void TraceOpen()
        {
            // Open and close messages go to the console, not to the log provider.
            Console.WriteLine("Service is started at: " + _serviceAddress);
        }

        protected override void TraceClose()
        {
            Console.WriteLine("Service at: " + _serviceAddress + " is now closed.");
        }
    }
}
