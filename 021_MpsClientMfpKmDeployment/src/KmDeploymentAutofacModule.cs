/*
 * Registers the KM deployment types with an Autofac container, mapping each interface to one
 * concrete class. It also adds a composed factory: resolving Func<IKmDevice, IKmProvisioner>
 * chains three container-generated factories (device, then device info provider, then
 * configurator, then provisioner), so callers never build the intermediate objects.
 */
using Autofac;
using mps.client.mfp.deployment.common;
using mps.client.mfp.deployment.common.Interface;
using Mps.Client.Mfp.Km.Commons;
using Mps.Client.Mfp.Km.Commons.Interface;
using Mps.Client.Mfp.Km.Deployment.Implementation;
using Mps.Client.Mfp.Km.Deployment.Interface;
using Mps.Client.Mfp.Service.Commons.Web.Implementation;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using Evritro.MpsClientMfpLibCommons.Commons.Web.Interface;
using System;
using CertificateProvider = mps.client.mfp.deployment.common.Implementation.CertificateProvider;

namespace Mps.Client.Mfp.Km.Deployment
{
    public class KmDeploymentAutofacModule : Module
    {
        /// <summary>
        /// Autofac runs this when the module is passed to ContainerBuilder.RegisterModule.
        /// </summary>
        protected override void Load(ContainerBuilder builder)
        {
            // InstancePerDependency gives each resolve or injection its own new instance.
            builder.RegisterType<KmDeviceSetupHandlerProvider>().As<IVendorSpecificSetupProvider>()
                .InstancePerDependency();

            builder.RegisterType<AwaStaticFileParser>().As<IAwaStaticFileParser>()
                .InstancePerDependency();
            builder.RegisterType<KmDeviceSetupHandler>().As<IKmDeviceSetupHandler>()
                .InstancePerDependency();
            builder.RegisterType<KmDeviceSetupDetails>().As<IKmDeviceSetupDetails>()
                .InstancePerDependency();

            builder.RegisterType<KmProvisioner>().As<IKmProvisioner>()
                .InstancePerDependency();

            // With no lifetime given, Autofac applies its default, also one instance per
            // dependency.
            builder.RegisterType<CertificateProvider>()
                .As<ICertificateProvider>();

            // FACTORY DELEGATES
            // -----------------

            builder.Register(c =>
            {
                // The three factories are resolved here, when the delegate is built, so the
                // returned Func never touches the context c later; each Func argument is passed to
                // the matching constructor parameter by type.
                var deviceInfoProviderFromDevice = c.Resolve<Func<IKmDevice, IDeviceInfoProvider>>();
                var deviceConfiguratorFromDeviceInfoProvider = c.Resolve<Func<IDeviceInfoProvider, IDeviceConfigurator>>();
                var kmProvisionerFromDeviceConfigurator = c.Resolve<Func<IDeviceConfigurator, IKmProvisioner>>();
                return new Func<IKmDevice, IKmProvisioner>(device =>
                    kmProvisionerFromDeviceConfigurator(
                        deviceConfiguratorFromDeviceInfoProvider(
                            deviceInfoProviderFromDevice(device))));
            });
        }
    }
}
