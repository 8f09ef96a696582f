/*
 * Registers the Ricoh auth Web API's controllers, hosting app, startup and helpers with Autofac.
 * Each startup is built from an ordered list of delegating handlers: the version handler first,
 * then throttling when it is enabled. In the first registration, an attestation-token handler for
 * the auth-session route follows, picked by the configured validation mode. The app and startups
 * are single instances, so each is created once per container.
 */
namespace Mps.Client.Mfp.Ricoh.Auth.WebApi
{
    using Autofac;
    using Autofac.Core;
    using Autofac.Integration.WebApi;
    using Interfaces;
    using Mfp.Ricoh.Auth.WebApi.Implementation;
    using Microsoft.Owin.Hosting;
    using ElteLix.Mps.Client.Mfp.Constants;
    using ElteLix.Mps.Client.Mfp.Interfaces;
    using ElteLix.Mps.Client.Mfp.Web.Commons.Implementation;
    using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;
    using ElteLix.Mps.Client.Mfp.Web.Commons.Middleware;
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Reflection;
    using System.Web.Http;
    using Mps.Client.Mfp.Service.Commons.Implementation;
    using Mps.Client.Mfp.Service.Commons.Interfaces;

    using IOwinWebAppStartup = ElteLix.Mps.Client.Mfp.Web.Commons.Interface.IOwinWebAppStartup;
    using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;

    public class RicohAuthWebApiAutoFacModule : Autofac.Module
    {
        const string AuthSessionRoute = "/ricoh/api/authSession/";

        protected override void Load(ContainerBuilder builder)
        {
            // Picks up every Web API controller in the assembly that holds RicohAuthWebApiApp.
            builder.RegisterApiControllers(Assembly.GetAssembly(typeof(RicohAuthWebApiApp)));
            builder.RegisterType<RicohWebEnvironment>().As<IRicohWebEnvironment>().AsSelf();

            // Also exposed as DelegatingHandler, so it can be resolved through that base type.
            builder.RegisterType<RicohAuthWebApiThrottlingHandler>().As<IRicohAuthWebApiThrottlingHandler>().As<DelegatingHandler>();
            


            builder
                .Register(ctx =>
                {
                    // The handlers reach the startup in the order they are added to this list.
                    var handlers = new List<DelegatingHandler>();

                    handlers.Add((DelegatingHandler)ctx.Resolve<IWebApiVersionHandler>());

                    if (ctx.Resolve<IThrottlingEnvironment>().ThrottlingEnabled)
                       handlers.Add((DelegatingHandler)ctx.Resolve<IRicohAuthWebApiThrottlingHandler>());


                    var settings = ctx.Resolve<IAttestationTokenValidationSettings>();
                    // Only Always and DetermineAtRuntime add an attestation handler; any other mode leaves
                    // the route without a token check.
                    var mode = settings.PreCheckAssetTokenValidationRequirement();
                    if (mode == AttestationTokenValidationRequirement.Always)
                    {
                        // Autofac builds this Func from the registered handler type and passes the
                        // route string in as a constructor argument.
                        var factory = ctx.Resolve<Func<string, IWebApiAttestationTokenHandler>>();

                        handlers.Add((DelegatingHandler)factory(AuthSessionRoute));
                    }
                    else if (mode == AttestationTokenValidationRequirement.DetermineAtRuntime)
                    {
                        var factory = ctx.Resolve<Func<string, IConditionalWebApiAttestationTokenHandler>>();

                        handlers.Add((DelegatingHandler)factory(AuthSessionRoute));
                    }


                    var startup = new RicohAuthWebApiStartup(handlers);

                    return startup;
                })
                .As<IOwinWebAppStartup>()
                .AsSelf()
                .SingleInstance();

            builder
                .Register(ctx =>
                {
                    // This factory adds only the version handler and, when throttling is enabled,
                    // the shared IWebApiThrottlingHandler; it adds no attestation handler.
                    var handlers = new List<DelegatingHandler>();

                    handlers.Add((DelegatingHandler)ctx.Resolve<IWebApiVersionHandler>());

                    if (ctx.Resolve<IThrottlingEnvironment>().ThrottlingEnabled)
                       handlers.Add((DelegatingHandler)ctx.Resolve<IWebApiThrottlingHandler>());

                    return new RicohAuthWebApiStartup(handlers);
                })
                .As<IOwinWebAppStartup>()
                .AsSelf()
                .SingleInstance();

            builder
                .Register
                (
                    ctx => new RicohAuthWebApiApp
                        (
                            ctx.Resolve<RicohWebEnvironment>(),
                            ctx.Resolve<ISecurePullPrintEnvironment>(),
                            ctx.Resolve<RicohAuthWebApiStartup>()
                        )
                    )
                .As<ISelfHostedWebApp>()
                .SingleInstance();

            // These registrations keep Autofac's default per-dependency lifetime, so each resolve
            // gets a new instance.
            builder.RegisterType<AuthorizationHeaderParser>().As<IAuthorizationHeaderParser>();

            builder.RegisterType<CompressionSettings>();
            builder.RegisterType<OwinCompression>();

            builder.RegisterType<BeaconConversionHelper>().As<IBeaconConversionHelper>();
            builder.RegisterType<RicohCacJwtTokenHelper>().As<IRicohCacJwtTokenHelper>();
        }
    }
}
