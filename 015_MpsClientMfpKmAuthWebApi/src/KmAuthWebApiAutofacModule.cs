/*
 * Sets up the Autofac registrations for the Km authentication web host: its API controllers, the
 * Km web environment, one startup object carrying a chosen list of message handlers, and the
 * self-hosted app built on that startup. The handler list is built inside a factory delegate, so
 * the throttling and attestation settings are read when the startup is first resolved, not when
 * the module loads. The app registration resolves the concrete environment and startup types,
 * which is why both are also registered as themselves.
 */
namespace Mps.Client.Mfp.Km.Auth.WebApi
{
    using System.Web.Http;

    using Autofac;
    using Autofac.Integration.WebApi;

    using Mps.Client.Mfp.Km.Auth.WebApi.Implementation;
    using Mps.Client.Mfp.Km.Auth.WebApi.Interfaces;
    using Mps.Client.Mfp.Service.Commons.Implementation;
    using Mps.Client.Mfp.Service.Commons.Interfaces;
    using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;

    using ElteLix.Mps.Client.Mfp.Interfaces;
    using ElteLix.Mps.Client.Mfp.Web.Commons.Implementation;
    using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;
    using ElteLix.Mps.Client.Mfp.Web.Commons.Middleware;

    using System.Collections.Generic;
    using System.Net.Http;

    /// <summary>
    /// Autofac module
    /// </summary>
    public class KmAuthWebApiAutofacModule : Module
    {
        /// <summary>
        /// Load the Autofac components
        /// </summary>
        /// <param name="builder">The builder</param>
        protected override void Load(ContainerBuilder builder)
        {
            // each request creates a lifetime scope with the web controller started there, resolving these services
            builder.RegisterApiControllers(System.Reflection.Assembly.GetAssembly(typeof(KmAuthWebApiApp)));

            // No lifetime is set, so each resolve makes a new instance; AsSelf lets the app
            // registration below request the concrete type.
            builder.RegisterType<KmWebEnvironment>().As<IKmWebEnvironment>().AsSelf();

            // WebAPI handlers
            builder.Register(ctx =>
                {
                    // Handlers stay in the order they are added: the version handler first, then
                    // throttling, then at most one attestation handler.
                    var handlers = new List<DelegatingHandler>
                    {
                        (DelegatingHandler)ctx.Resolve<IWebApiVersionHandler>(),
                    };

                    if (ctx.Resolve<IThrottlingEnvironment>().ThrottlingEnabled)
                    {
                        handlers.Add((DelegatingHandler)ctx.Resolve<IWebApiThrottlingHandler>());
                    }

                    // Depending on environment settings add attestation token handler
                    var atValidationSettings = ctx.Resolve<IAttestationTokenValidationSettings>();
                    // Any requirement other than Always or DetermineAtRuntime adds no attestation
                    // handler.
                    var atValidationRequirement = atValidationSettings.PreCheckAssetTokenValidationRequirement();
                    if (atValidationRequirement ==
                        AttestationTokenValidationRequirement.Always)
                    {
                        // Always maps to the plain handler type.
                        handlers.Add((DelegatingHandler)ctx.Resolve<IWebApiAttestationTokenHandler>());
                    }
                    else if (atValidationRequirement == AttestationTokenValidationRequirement.DetermineAtRuntime)
                    {
                        // Determined at runtime maps to the conditional handler type.
                        handlers.Add((DelegatingHandler)ctx.Resolve<IConditionalWebApiAttestationTokenHandler>());
                    } 
                    
                    // Because this is SingleInstance, the list is built once, and the app below
                    // receives this same startup object.
                    return new KmAuthWebApiStartup(handlers);
                })
                .As<IOwinWebAppStartup>().AsSelf()
                .SingleInstance();

            // service host
            builder.Register(ctx =>
                    new KmAuthWebApiApp(ctx.Resolve<KmWebEnvironment>(), ctx.Resolve<ISecurePullPrintEnvironment>(), ctx.Resolve<KmAuthWebApiStartup>()))
                .As<ISelfHostedWebApp>().SingleInstance();
            // Like the next registration, no lifetime is set, so each resolve yields a new
            // instance.
            builder.RegisterType<SecurePrintRedirecter>().As<ISecurePrintRedirecter>();
            builder.RegisterType<AuthorizationHeaderParser>().As<IAuthorizationHeaderParser>();

            // For content encoding/gzip
            builder.RegisterType<CompressionSettings>();
            builder.RegisterType<OwinCompression>();
        }
    }
}
