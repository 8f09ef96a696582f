/*
 * Wires up the Solvimex auth web API in Autofac: its API controllers, environment, throttling
 * handler, OWIN startup, self-hosted app, factories and per-request services. The startup is built
 * once from an ordered list of delegating handlers, and the app registration resolves that same
 * singleton startup by its concrete type. Which handlers enter the list depends on the throttling
 * and attestation settings at the moment the startup is first resolved.
 */
namespace Mps.Client.Mfp.Solvimex.Auth.WebApi
{
    using Autofac;
    using Autofac.Integration.WebApi;
    using global::Solvimex.Sdk.Implementation;
    using global::Solvimex.Sdk.Interfaces;
    using Microsoft.Owin.Hosting;
    using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
    using Mps.Client.Mfp.Service.Commons.Implementation;
    using Mps.Client.Mfp.Service.Commons.Interfaces;
    using Mps.Client.Mfp.Service.Commons.Web.Implementation;
    using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
    using Mps.Client.Mfp.Solvimex.Auth.WebApi.Implementation;
    using Mps.Client.Mfp.Solvimex.Auth.WebApi.Interfaces;
    using Mps.Client.Mfp.Solvimex.Common.Implementation;
    using Mps.Client.Mfp.Solvimex.Common.Interfaces;
    using ElteLix.Mps.Client.Mfp.Common.Implementation;
    using ElteLix.Mps.Client.Mfp.Interfaces;
    using ElteLix.Mps.Client.Mfp.Types;
    using ElteLix.Mps.Client.Mfp.Web.Commons.Implementation;
    using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;
    using ElteLix.Mps.Client.Mfp.Web.Commons.Middleware;
    using System;
    using System.Net.Http;
    using System.Reflection;
    using System.Web.Http;

    /// <summary>
    /// The Solvimex Auth Web API Module
    /// </summary>
    public class SolvimexAuthWebApiAutoFacModule : global::Autofac.Module
    {
        /// <summary>
        /// Loads the specified builder.
        /// </summary>
        /// <param name="builder">The builder.</param>
        protected override void Load(global::Autofac.ContainerBuilder builder)
        {
            // Scans the assembly that holds SolvimexAuthWebApiApp, so only controllers compiled
            // into this assembly are registered.
            builder.RegisterApiControllers(Assembly.GetAssembly(typeof(SolvimexAuthWebApiApp)));

            builder.RegisterType<SolvimexWebEnvironment>()
                .AsSelf()
                .As<ISolvimexWebEnvironment>();

            // Also registered as DelegatingHandler, so a resolve of all DelegatingHandler
            // registrations includes it as well as the explicit resolve below.
            builder.RegisterType<SolvimexAuthWebApiThrottlingHandler>()
                .As<ISolvimexAuthWebApiThrottlingHandler>()
                .As<DelegatingHandler>();

            builder.Register(ctx =>
            {
                // The version handler is always first; list order is the order in which the
                // handlers are handed to the startup.
                var webApiHandlers = new System.Collections.Generic.List<DelegatingHandler>
                {
                    (DelegatingHandler)ctx.Resolve<IWebApiVersionHandler>()
                };

                // Because the startup is a single instance, this flag is read only once, when the
                // startup is first built; later changes to the setting have no effect.
                if (ctx.Resolve<IThrottlingEnvironment>().ThrottlingEnabled)
                {
                    webApiHandlers.Add((DelegatingHandler)ctx.Resolve<ISolvimexAuthWebApiThrottlingHandler>());
                }

                // Always adds the plain attestation handler and DetermineAtRuntime adds the
                // conditional one; any other value adds no attestation handler.
                AttestationTokenValidationRequirement validationRequirement = ctx.Resolve<IAttestationTokenValidationSettings>().PreCheckAssetTokenValidationRequirement();

                if (validationRequirement == AttestationTokenValidationRequirement.Always)
                {
                    webApiHandlers.Add((DelegatingHandler)ctx.Resolve<IWebApiAttestationTokenHandler>());
                }
                else if (validationRequirement == AttestationTokenValidationRequirement.DetermineAtRuntime)
                {
                    webApiHandlers.Add((DelegatingHandler)ctx.Resolve<IConditionalWebApiAttestationTokenHandler>());
                }

                // AsSelf lets the app registration below resolve this exact singleton by its
                // concrete type instead of through IOwinWebAppStartup.
                return new SolvimexAuthWebApiStartup(webApiHandlers);
            })
            .AsSelf()
            .As<IOwinWebAppStartup>().SingleInstance();

            // Autofac's default lifetime applies here, so each resolve yields a new
            // HttpConfiguration; the singleton app receives one.
            builder.RegisterType<HttpConfiguration>()
                .AsSelf();

            // The app is built by hand so that it takes the concrete SolvimexWebEnvironment and the
            // same startup instance registered above.
            builder.Register(ctx =>
            {
                var solvimexWebEnvironment = ctx.Resolve<SolvimexWebEnvironment>();
                var securePullPrintEnv = ctx.Resolve<ISecurePullPrintEnvironment>();
                var startup = ctx.Resolve<SolvimexAuthWebApiStartup>();
                var httpConfig = ctx.Resolve<HttpConfiguration>();
                // The app calls this factory with its web address when it starts.
                var startOptions = ctx.Resolve<Func<string, StartOptions>>();
                return new SolvimexAuthWebApiApp(solvimexWebEnvironment, securePullPrintEnv, startup, httpConfig, startOptions);
            }).As<ISelfHostedWebApp>().SingleInstance();

            // Each call builds a new AuthenticationWorkflows from the given workflow string, so
            // callers choose the workflow at run time.
            builder.Register<Func<string, IAuthenticationWorkflows>>((ctx) =>
            {
                return (workflow) =>
                {
                    return new AuthenticationWorkflows(workflow);
                };
            });

            // Resolving this requires passing an HttpRequestMessage as a typed parameter; without
            // one, TypedAs throws.
            builder.Register<IAwaRedirectData>((ctx, param) => new AwaRedirectData(param.TypedAs<HttpRequestMessage>()));

            // These three services get a new instance on every resolve, so they share no state
            // between requests.
            builder.RegisterType<SolvimexAuthSessionService>().As<ISolvimexAuthSessionService>().InstancePerDependency();
            builder.RegisterType<SolvimexAuthService>().As<ISolvimexAuthService>().InstancePerDependency();
            builder.RegisterType<SolvimexSdkService>().As<ISolvimexSdkService>().InstancePerDependency();
            // With no lifetime given, Autofac creates a new instance per dependency for this and
            // the following registrations.
            builder.RegisterType<AuthorizationHeaderParser>().As<IAuthorizationHeaderParser>();
            builder.RegisterType<ArgumentNullException>().As<ArgumentNullException>();
            builder.RegisterType<CompressionSettings>();
            builder.RegisterType<OwinCompression>();
            builder.RegisterType<SppCredentials>();
            builder.RegisterType<HttpResponseMessage>().AsSelf();

            builder.RegisterType<SolvimexCredentialManagement>()
              .As<ISolvimexCredentialManagement>();
        }
    }
}
