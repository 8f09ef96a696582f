/*
 * Registers the Canon Web API pieces with Autofac: the controllers from this assembly, the
 * environment, the throttling handler, the helpers, and two singletons. One singleton is the
 * startup, built with an ordered list of message handlers; the other is the self-hosted app, which
 * receives that same startup instance. The handler list is built once, when the startup singleton
 * is first resolved, from the throttling and attestation settings in force at that moment.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;
using System.Web.Http;
using Autofac;
using Autofac.Integration.WebApi;
using Mps.Client.Mfp.Canon.Auth.WebApi.Implementation;
using Mps.Client.Mfp.Canon.Auth.WebApi.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Implementation;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Web.Commons.Implementation;
using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;
using ElteLix.Mps.Client.Mfp.Web.Commons.Middleware;

namespace Mps.Client.Mfp.Canon.Auth.WebApi {
    public class CanonAuthWebApiAutoFacModule : Autofac.Module {
        protected override void Load(ContainerBuilder builder) {
            builder.RegisterApiControllers(Assembly.GetAssembly(typeof(CanonAuthWebApiApp)));
            // AsSelf is required because the app registration below resolves the concrete
            // CanonWebEnvironment rather than the interface.
            builder.RegisterType<CanonWebEnvironment>().As<ICanonWebEnvironment>().AsSelf();
            // Exposed under its own interface and as DelegatingHandler; the handler list below
            // resolves it through the interface.
            builder.RegisterType<CanonAuthWebApiThrottlingHandler>()
                .As<ICanonAuthWebApiThrottlingHandler>()
                .As<DelegatingHandler>();
            
            builder.Register(ctx => {
                var handlers = new List<DelegatingHandler>();
                // Handlers run in list order: the version handler first, then throttling if it is
                // enabled, then the attestation handler.
                handlers.Add((DelegatingHandler)ctx.Resolve<IWebApiVersionHandler>());

                if (ctx.Resolve<IThrottlingEnvironment>().ThrottlingEnabled) {
                    handlers.Add((DelegatingHandler)ctx.Resolve<ICanonAuthWebApiThrottlingHandler>());
                }

                var attestationTokenValidationVerification = ctx.Resolve<IAttestationTokenValidationSettings>().PreCheckAssetTokenValidationRequirement();

                // Always adds the unconditional attestation-token handler and DetermineAtRuntime
                // adds the conditional one; any other requirement adds neither. Autofac's
                // Func<string, T> factory passes the path string to the handler's constructor.
                if (attestationTokenValidationVerification == AttestationTokenValidationRequirement.Always) {
                    Func<string, IWebApiAttestationTokenHandler> f = ctx.Resolve<Func<string, IWebApiAttestationTokenHandler>>();
                    handlers.Add((DelegatingHandler)f("/canon/api/authSession/"));
                }
                else if (attestationTokenValidationVerification == AttestationTokenValidationRequirement.DetermineAtRuntime) {
                    Func<string, IConditionalWebApiAttestationTokenHandler> f = ctx.Resolve<Func<string, IConditionalWebApiAttestationTokenHandler>>();
                    handlers.Add((DelegatingHandler)f("/canon/api/authSession/"));
                }

                return new CanonAuthWebApiStartup(handlers);
            }).AsSelf().As<IOwinWebAppStartup>().SingleInstance();

            // Resolving the concrete startup singleton means this app and every IOwinWebAppStartup
            // consumer share one startup instance.
            builder.Register(ctx =>
                    new CanonAuthWebApiApp(ctx.Resolve<CanonWebEnvironment>(), ctx.Resolve<ISecurePullPrintEnvironment>(),
                        ctx.Resolve<CanonAuthWebApiStartup>()))
                .As<ISelfHostedWebApp>()
                .SingleInstance();

            builder.RegisterType<AuthorizationHeaderParser>().As<IAuthorizationHeaderParser>();

            builder.RegisterType<CanonWebSession>().As<IEngineWebSession>();

            builder.RegisterType<CompressionSettings>();
            builder.RegisterType<OwinCompression>();
            builder.RegisterType<BeaconConversionHelper>().As<IBeaconConversionHelper>();
        }
    }
}
