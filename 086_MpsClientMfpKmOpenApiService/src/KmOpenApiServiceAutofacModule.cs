using Autofac;
using Mps.Client.Mfp.Km.Commons.Implementation;
using Mps.Client.Mfp.Km.Commons.Interface;
using Mps.Client.Mfp.Km.OpenApiService.Implementation;
using Mps.Client.Mfp.Km.OpenApiService.Implementation.UserMapper;
using Mps.Client.Mfp.Km.OpenApiService.Interface;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Km.OpenApiService
{
    /// <summary>
    /// Registers the KM OpenAPI child service and what its listeners need.
    /// </summary>
    public class KmOpenApiServiceAutofacModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // KM commons (085) used by the listeners and the device manager
            builder.RegisterType<KmDevice>().As<IKmDevice>().InstancePerDependency();
            builder.RegisterType<MemoryOptionsProvider>().As<IMemoryOptionsProvider>().SingleInstance();
            builder.RegisterType<DeviceInfoProvider>().As<IDeviceInfoProvider>().InstancePerDependency();
            builder.RegisterType<AuthBrowserProvisioningOptionsProvider>().As<IAuthBrowserProvisioningOptionsProvider>().InstancePerDependency();
            builder.RegisterType<SetupManagerController>().As<ISetupManagerController>().InstancePerDependency();

            // OpenAPI listeners and their helpers
            builder.RegisterType<AccountMapProvider>().As<IAccountMapProvider>().SingleInstance();
            builder.RegisterType<InMemoryUserMapper>().As<IUserMapper>().UsingConstructor().SingleInstance();
            builder.RegisterType<JobProcessor>().As<IJobProcessor>().InstancePerDependency();
            builder.RegisterType<CardAuthenticationService>().As<ICardAuthenticationService>().SingleInstance();
            builder.RegisterType<AuthenticationBrowserService>().As<IAuthenticationBrowserService>().SingleInstance();
            builder.RegisterType<PullPrintService>().As<IPullPrintService>().SingleInstance();
            builder.RegisterType<ChargeNotifyEventHelper>().As<IChargeNotifyEventHelper>().InstancePerDependency();
            builder.RegisterType<DeviceManager>().As<IKmDeviceManager>().SingleInstance();

            builder.RegisterType<OpenApiServiceManager>().As<IOpenApiServiceManager>().As<IChildService>().SingleInstance();
        }
    }
}
