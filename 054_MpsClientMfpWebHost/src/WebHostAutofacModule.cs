using System.Collections.Generic;
using Autofac;
using CynoLor;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Web.Commons.Implementation;
using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;
using Microsoft.Extensions.Configuration;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.WebHost.Configuration;
using Mps.Client.Mfp.WebHost.Implementation;
using Mps.Client.Mfp.WebHost.Interfaces;
using Nancy;

namespace Mps.Client.Mfp.WebHost
{
    /// <summary>
    /// Wires the device web UI: the self-hosted app with its OWIN startup and Nancy bootstrapper,
    /// and the helpers the Nancy modules resolve per request.
    /// </summary>
    public class WebHostAutofacModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            builder.RegisterType<WebHostWebEnvironment>().AsSelf().As<IWebEnvironment>().SingleInstance();
            builder.RegisterType<Bootstrapper>().AsSelf().SingleInstance();
            builder.RegisterType<Startup>().AsSelf().SingleInstance();
            builder.Register(ctx => new WebApp(ctx.Resolve<WebHostWebEnvironment>(), ctx.Resolve<Startup>(), ctx.Resolve<ISecurePullPrintEnvironment>()))
                .As<ISelfHostedWebApp>().SingleInstance();

            // Reads WebApp.WebRootFolder, so it is created only after the web app.
            builder.RegisterType<CustomRootPathProvider>().As<IRootPathProvider>().SingleInstance();
            builder.RegisterType<AuthorizationHeaderParser>().As<IAuthorizationHeaderParser>().PreserveExistingDefaults();
            builder.RegisterType<NancyHeaderResolver>().As<INancyHeaderResolver>().SingleInstance();
            builder.RegisterType<DateTimeHelper>().As<IDateTimeHelper>().SingleInstance();
            builder.RegisterType<ThemeResolver>().As<IThemeResolver>().SingleInstance();
            builder.RegisterType<ConfigurationBuilder>().As<IConfigurationBuilder>();
            builder.Register(ctx => new ResourceResolver("en-US", new Dictionary<string, string>()))
                .As<IResourceResolver>().SingleInstance().PreserveExistingDefaults();
        }
    }
}
