/*
 * Wires the KM deployment services into Autofac by mapping each interface to its implementation
 * when the container is built. Most services get a new instance on every resolve, while the memory
 * options provider is shared. A hand-built factory turns an IKmDevice into a fully wired
 * IKmProvisioner by chaining Autofac's generated parameterized factories.
 */
using Autofac;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Common.Implementation;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Implementation;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Interface;
using Evritro.MpsClientMfpLibCommons.Commons.Utilities.Implementation;
using Evritro.MpsClientMfpLibCommons.Commons.Interface;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Implementation;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Interface;
using ElteLix.Mps.Client.Mfp.Logging;
using Evritro.MpsClientMfpLibCommons.Commons.Web.Interface;
using Evritro.MpsClientMfpLibCommons.Commons.Web.Implementation;
using mps.client.mfp.deployment.common.Interface;
using mps.client.mfp.deployment.common.Implementation;

namespace ElteLix.Mps.Client.Mfp.Km.Deployment
{
    public class KmDeploymentAutofacModule : Autofac.Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // Registrations with no lifetime call use Autofac's default, instance per dependency,
            // so these behave like the explicit InstancePerDependency ones below.
            builder.RegisterType<LoggerConfig>().As<ILoggerConfig>();
            builder.RegisterType<EnvironmentOperations>().As<IEnvironmentOperations>();
            builder.RegisterType<KmDevice>().As<IKmDevice>();
            builder.RegisterType<HostIpAddressResolver>().As<IHostIpAddressResolver>();
            builder.RegisterType<DnsHelper>().As<IDnsHelper>();

            
            // SingleInstance makes one provider for the container's whole lifetime, so any state
            // it holds is shared by every consumer that resolves it.
            builder.RegisterType<MemoryOptionsProvider>().As<IMemoryOptionsProvider>().SingleInstance();
            builder.RegisterType<DeviceInfoProvider>().As<IDeviceInfoProvider>().InstancePerDependency();
            builder.RegisterType<DeviceConfigurator>().As<IDeviceConfigurator>().InstancePerDependency();
            builder.RegisterType<AuthBrowserProvisioningOptionsProvider>().As<IAuthBrowserProvisioningOptionsProvider>().InstancePerDependency();
            builder.RegisterType<PullPrintProvisioningOptionsProvider>().As<IPullPrintProvisioningOptionsProvider>().InstancePerDependency();
            builder.RegisterType<SetupManagerController>().As<ISetupManagerController>();
            builder.RegisterType<KmDeviceSetupHandlerProvider>().As<IVendorSpecificSetupProvider>().InstancePerDependency();
            builder.RegisterType<AwaStaticFileParser>().As<IAwaStaticFileParser>().InstancePerDependency();
            builder.RegisterType<KmDeviceSetupHandler>().As<IKmDeviceSetupHandler>().InstancePerDependency();
            builder.RegisterType<KmDeviceSetupDetails>().As<IKmDeviceSetupDetails>().InstancePerDependency();

            builder.RegisterType<KmProvisioner>().As<IKmProvisioner>().InstancePerDependency();
            builder.RegisterType<CertificateProvider>().As<ICertificateProvider>();
            // Autofac can supply a Func<TArg, TService> that builds TService, passing the argument
            // as a typed parameter. These three such factories are composed here so callers need
            // only a device: device → device info provider → configurator → provisioner.
            builder.Register<System.Func<IKmDevice, IKmProvisioner>>(c =>
            {
                var deviceInfoProviderFromDevice = c.Resolve<System.Func<IKmDevice, IDeviceInfoProvider>>();
                var deviceConfiguratorFromDeviceInfoProvider = c.Resolve<System.Func<IDeviceInfoProvider, IDeviceConfigurator>>();
                var kmProvisionerFromDeviceConfigurator = c.Resolve<System.Func<IDeviceConfigurator, IKmProvisioner>>();
                // Each call builds a fresh chain, because all three stages are registered per
                // dependency; two calls with the same device yield two unrelated provisioners.
                return (IKmDevice device) =>
                {
                    return kmProvisionerFromDeviceConfigurator(deviceConfiguratorFromDeviceInfoProvider(deviceInfoProviderFromDevice(device)));
                };
            });
        }
    }
}
