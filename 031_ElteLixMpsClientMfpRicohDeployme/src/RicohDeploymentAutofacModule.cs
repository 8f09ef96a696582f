/*
 * Registers the Ricoh deployment implementations with Autofac so each interface resolves to its
 * concrete type. The setup handler, the handler provider and the setup details are created fresh
 * on every resolve. The configuration reader is one instance shared across the container. The
 * remaining registrations use Autofac's default lifetime, which also creates a new instance per
 * dependency.
 */
using Autofac;
using mps.client.mfp.deployment.common.Implementation;
using mps.client.mfp.deployment.common.Interface;
using ElteLix.Mps.Client.Mfp.Common.Implementation;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Ricoh.Deployment.Implementation;
using ElteLix.Mps.Client.Mfp.Ricoh.Deployment.Interface;
using IRicohCacJwtTokenHelper = Mps.Client.Mfp.Ricoh.Auth.WebApi.Interfaces.IRicohCacJwtTokenHelper;
using IRicohDeviceSetupDetails = Mps.Client.Mfp.Ricoh.Deployment.Interface.IRicohDeviceSetupDetails;
using IRicohDeviceSetupHandler = Mps.Client.Mfp.Ricoh.Deployment.Interface.IRicohDeviceSetupHandler;
using RicohCacJwtTokenHelper = Mps.Client.Mfp.Ricoh.Auth.WebApi.Implementation.RicohCacJwtTokenHelper;
using RicohDeviceSetupHandler = Mps.Client.Mfp.Ricoh.Deployment.Implementation.RicohDeviceSetupHandler;
using RicohDeviceSetupHandlerProvider = Mps.Client.Mfp.Ricoh.Deployment.Implementation.RicohDeviceSetupHandlerProvider;

namespace ElteLix.Mps.Client.Mfp.Ricoh.Deployment
{
    /// <summary>
    /// Represents the RicohDeploymentAutofacModule
    /// </summary>
    public class RicohDeploymentAutofacModule : Module
    {
        /// <summary>
        /// Binding the interfaces to resolve with the actual implementation here
        /// </summary>
        /// <param name="builder"></param>
        protected override void Load(ContainerBuilder builder)
        {
            // Exposes the Ricoh handler provider under the common IVendorSpecificSetupProvider
            // interface, so vendor-neutral code can resolve it.
            builder.RegisterType<RicohDeviceSetupHandlerProvider>().As<IVendorSpecificSetupProvider>()
                .InstancePerDependency();

            builder.RegisterType<RicohDeviceSetupHandler>().As<IRicohDeviceSetupHandler>()
                .InstancePerDependency();
            // The constructor needs an IDictionary<string, string>, which this module does not
            // register, so it must come from a resolve parameter or another registration.
            builder.RegisterType<RicohDeviceSetupDetails>().As<IRicohDeviceSetupDetails>()
                .InstancePerDependency();
            builder.RegisterType<RicohCacJwtTokenHelper>().As<IRicohCacJwtTokenHelper>();
            builder.RegisterType<DeploymentProgress>().As<IDeploymentProgress>();

            builder.RegisterType<ServiceTokenProviderWrapper>().As<IServiceTokenProviderWrapper>();
            builder.RegisterType<CustomerSecrets>().As<ICustomerSecrets>();
            // BeaconCommunicationSettings reads its file in its constructor, so each resolve
            // rereads Communication.json while all of them share the single configuration reader.
            builder.RegisterType<BeaconCommunicationSettings>().As<IBeaconCommunicationSettings>();
            builder.RegisterType<ConfigurationReader>().As<IConfigurationReader>().SingleInstance();
        }
    }
}
