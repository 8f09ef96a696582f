using System.Collections.Generic;
using System.Net.Http;
using Autofac;
using Autofac.Integration.WebApi;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;
using ElteLix.Mps.Mfp.Hp.PermissionsStore.Implementation;
using ElteLix.Mps.Mfp.Hp.PermissionsStore.Interfaces;
using Evritro.MpsClientMfpHpDeviceAuth.Authorization.Implementation;
using Mps.Client.Mfp.Hp.PermissionsStore.WebApi.Implementation;
using Mps.Client.Mfp.Hp.PermissionsStore.WebApi.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Module = Autofac.Module;

namespace Mps.Client.Mfp.Hp.PermissionsStore.WebApi
{
    public class HpPermissionsStoreWebApiAutofacModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterApiControllers(typeof(HpPermissionsStoreWebApiAutofacModule).Assembly);

            builder.RegisterType<HpPermissionsWebEnvironment>().As<IHpPermissionsWebEnvironment>().AsSelf().SingleInstance();

            builder.RegisterType<PermissionsResizer>().As<IPermissionsResizer>();
            builder.RegisterType<LocalPermissionsStore>().AsSelf().SingleInstance();
            builder.RegisterType<BeaconPermissionsStore>().AsSelf();
            builder.RegisterType<PermissionsStoreProvider>().As<IPermissionsStoreProvider>().SingleInstance();

            builder.Register(ctx =>
                {
                    var handlers = new List<DelegatingHandler>
                    {
                        new PathSlashesHandler(),
                        (DelegatingHandler)ctx.Resolve<IWebApiVersionHandler>()
                    };

                    if (ctx.Resolve<IThrottlingEnvironment>().ThrottlingEnabled)
                    {
                        handlers.Add((DelegatingHandler)ctx.Resolve<IWebApiThrottlingHandler>());
                    }

                    return new HpPermissionsStoreWebApiStartup(handlers);
                })
                .AsSelf()
                .SingleInstance();

            builder.Register(ctx => new HpPermissionsStoreWebApiApp(
                    ctx.Resolve<HpPermissionsWebEnvironment>(),
                    ctx.Resolve<HpPermissionsStoreWebApiStartup>()))
                .As<ISelfHostedWebApp>()
                .SingleInstance();
        }
    }
}
