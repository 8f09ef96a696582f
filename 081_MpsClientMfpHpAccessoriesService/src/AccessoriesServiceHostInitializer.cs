/*
 * Sets up the WCF host for the accessories callback service at the address supplied by the
 * accessories environment. Security behaviors and lifetime scope handling are left to the secured
 * base initializer.
 */
using System;
using System.ServiceModel;
using Autofac;
using Mps.Client.Mfp.Service.Commons.Implementation;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using OXPd.Service.Accessories;
using ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces;

namespace Mps.Client.Mfp.Hp.AccessoriesService
{
	public class AccessoriesServiceHostInitializer : SecuredServiceHostInitializerBase<AccessoriesCallbackHandler, IAccessoriesServiceCallback>
	{
		private readonly string _serviceAddress;

		public AccessoriesServiceHostInitializer
		(
			ILifetimeScope lifetimeScope,
			IAccessoriesEnvironment environmentService,
			IAttestationTokenValidationSettings attestationTokenValidationSettings,
			IAttestationTokenValidationBehavior authorizationHeaderBehavior,
			IGlobalErrorHandlerBehavior globalErrorHandlerBehavior
		) : base(lifetimeScope, attestationTokenValidationSettings, authorizationHeaderBehavior, globalErrorHandlerBehavior)
		{
			// The address is copied once at construction, so later changes in the environment do
			// not affect this host.
			_serviceAddress = environmentService.AccessoriesServiceAddress;
		}

		protected override ServiceHost CreateServiceHost()
		{
			// new Uri throws UriFormatException if the configured address is not an absolute URI,
			// so a bad setting fails here.
			return new ServiceHost(typeof(AccessoriesCallbackHandler), new Uri(_serviceAddress));
		}

		/// <summary>
		/// Open and close notices go to standard output rather than through a logger.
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
