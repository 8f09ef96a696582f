/*
 * Autofac module that wires this web API. It registers the controllers, environment, throttling
 * handler, header parser and session data, and builds the startup object from a handler list that
 * depends on settings. The startup and the app are singletons, and the app is built from the
 * concrete environment and startup registrations.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;
using Autofac;
using Autofac.Integration.WebApi;
using Mps.Client.Mfp.Hp.Auth.WebApi.Implementation;
using Mps.Client.Mfp.Hp.Auth.WebApi.Interfaces;
using Mps.Client.Mfp.Service.Commons.Implementation;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Web.Commons.Implementation;
using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;
using Module = Autofac.Module;

namespace Mps.Client.Mfp.Hp.Auth.WebApi
{
    public class HpAuthWebApiAutoFacModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // Picks up every ApiController in this assembly, including HpAuthController, so
            // constructor arguments come from the container.
            builder.RegisterApiControllers(typeof(HpAuthWebApiAutoFacModule).Assembly);

            // Registered AsSelf as well, because the app factory below resolves the concrete
            // HpWebEnvironment.
            builder.RegisterType<HpWebEnvironment>().As<IHpWebEnvironment>().AsSelf();

            // Also exposed as DelegatingHandler, so it can be cast and placed in the startup's
            // handler list.
            builder.RegisterType<HpAuthWebApiThrottlingHandler>()
                .As<IHpAuthWebApiThrottlingHandler>()
                .As<DelegatingHandler>();

            builder
                .Register(ctx =>
                {
                    // List order is the version handler first, then throttling when enabled, then
                    // at most one attestation handler.
                    var handlers = new List<DelegatingHandler>()
                    {
                        (DelegatingHandler)ctx.Resolve<IWebApiVersionHandler>()
                    };

                    if (ctx.Resolve<IThrottlingEnvironment>().ThrottlingEnabled)
                    {
                        handlers.Add((DelegatingHandler)ctx.Resolve<IHpAuthWebApiThrottlingHandler>());
                    }

                    // Always adds the plain attestation handler and DetermineAtRuntime the
                    // conditional one, while any other requirement adds none.
                    AttestationTokenValidationRequirement attestationTokenValidationRequirement = 
                        ctx.Resolve<IAttestationTokenValidationSettings>().PreCheckAssetTokenValidationRequirement();

                    // Don't need the conditional handler if the requirement is on.
                    if (attestationTokenValidationRequirement == AttestationTokenValidationRequirement.Always)
                    {
                        var attestationTokenFactory = ctx.Resolve<System.Func<string, IWebApiAttestationTokenHandler>>();
                        // The factory is called with a null argument for every construction.
                        handlers.Add((DelegatingHandler)attestationTokenFactory(null));
                    }
                    else if (attestationTokenValidationRequirement == AttestationTokenValidationRequirement.DetermineAtRuntime)
                    {
                        var attestationTokenFactory = ctx.Resolve<System.Func<string, IConditionalWebApiAttestationTokenHandler>>();
                        handlers.Add((DelegatingHandler)attestationTokenFactory(null));
                    }

                    // SingleInstance means this list is built once on first resolution, so later
                    // setting changes are not seen.
                    return new HpAuthWebApiStartup(handlers);
                })
                .As<IOwinWebAppStartup>()
                .SingleInstance()
                .AsSelf();

            builder.RegisterType<AuthorizationHeaderParser>().As<IAuthorizationHeaderParser>();

            builder.RegisterType<HpAuthSessionData>().As<IHpAuthSessionData>();

            builder
                .Register(ctx =>
                {
                    // Resolving HpWebEnvironment runs its constructor, which also writes the auth
                    // service address.
                    var environment = ctx.Resolve<HpWebEnvironment>();
                    // This is the same singleton registered as IOwinWebAppStartup, since that
                    // registration is also AsSelf.
                    var startup = ctx.Resolve<HpAuthWebApiStartup>();

                    // A single app instance owns the server handle created in Start.
                    return new HpAuthWebApiApp(environment, startup);
                })
                .As<ISelfHostedWebApp>()
                .SingleInstance();
        }
    }
}
