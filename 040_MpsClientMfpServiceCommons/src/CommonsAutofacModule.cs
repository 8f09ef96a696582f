/*
 * Registers the service's shared components in an Autofac container: metrics, customer entities,
 * profiling, sessions, logging adapters, token validation, Web API message handlers, scan
 * destinations, user metadata providers and, on on-site hosts, a WebDAV server. A name tag read
 * from the environment at load time picks the session service and decides whether the WebDAV parts
 * are registered at all. Several registrations are factory lambdas that read configuration
 * services when they are first resolved, so with SingleInstance that choice is fixed for the
 * container's lifetime. Many interfaces get more than one registration: a plain Autofac resolve
 * returns the last one, while an IEnumerable resolve returns all of them in registration order.
 */
namespace Mps.Client.Mfp.Service.Commons
{
    using System;
    using System.Collections.Concurrent;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Reflection;

    using Autofac;
    using Autofac.Core;

    using Microsoft.Extensions.Configuration;
    using Microsoft.Extensions.Caching.Memory;
    using Microsoft.Extensions.Logging;
    using Microsoft.Extensions.Options;
    using Microsoft.Graph;
    using Microsoft.Owin.Hosting;
    using Microsoft.Owin.Cors; 

    using Newtonsoft.Json.Converters;

    using NWebDav.Server;
    using NWebDav.Server.Locking;
    using NWebDav.Server.Stores;
    using NWebDav.Server.HttpListener;

    using ElteLix.Mps.Client.Mfp.AssetTokenValidator.Interfaces;
    using ElteLix.Mps.Client.Mfp.Common.Implementation;
    using ElteLix.Mps.Client.Mfp.Constants;
    using ElteLix.Mps.Client.Mfp.Interfaces;

    using Evritro.IdentityModel;
    using Evritro.Core.CustomerContext.Interfaces;
    using Evritro.Mfp.Services.Lib.Hp.Interfaces.ServerContext;
    using Evritro.Mfp.Services.Lib.Hp.ServerContext;
    using Evritro.Mfp.Services.Lib.Session;
    using Evritro.Mfp.Services.Lib.Session.Interfaces;
    using Evritro.Mfp.Services.Lib.Session.SessionSerialization;
    using Evritro.Mps.SecurePullPrint.iMFP;

    using Mps.Client.Mfp.Service.Commons.Implementation;
    using Mps.Client.Mfp.Service.Commons.Interfaces;
    using Mps.Client.Mfp.Service.Commons.Localization;
    using Mps.Client.Mfp.Service.Commons.Profiling.Implementation;
    using Mps.Client.Mfp.Service.Commons.Profiling.Interfaces;
    using Mps.Client.Mfp.Service.Commons.ScanToEmail.Interfaces;
    using Mps.Client.Mfp.Service.Commons.ScanToEmail.Implementation;
    using Mps.Client.Mfp.Service.Commons.ScanToFax.Interfaces;
    using Mps.Client.Mfp.Service.Commons.ScanToFax.Implementation;
    using Mps.Client.Mfp.Service.Commons.ScanToNetwork.Interfaces;
    using Mps.Client.Mfp.Service.Commons.ScanToNetwork.Implementation;
    using Mps.Client.Mfp.Service.Commons.ScanToOneDrive.Interfaces;
    using Mps.Client.Mfp.Service.Commons.ScanToOneDrive.Implementation;
    using Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Helpers.EncryptedDiskStore;
    using Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Implementation;
    using Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Interfaces;
    using Mps.Client.Mfp.Service.Commons.Office365.Interfaces;
    using Mps.Client.Mfp.Service.Commons.Office365.Implementation;
    using Mps.Client.Mfp.Service.Commons.Utilities.Interface;
    using Mps.Client.Mfp.Service.Commons.Utilities.Implementation;
    using Mps.Client.Mfp.Service.Commons.Web.Implementation;
    using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
    using Mps.Client.Mfp.Service.Commons.WebDav.Implementation;
    using Mps.Client.Mfp.Service.Commons.WebDav.Interfaces;


    /// <summary>
    /// Autofac module containing common registrations and implementations
    /// </summary>
    public class CommonsAutofacModule : Autofac.Module
    {
        /// <summary>
        /// Loads the Autofac container builder.
        /// </summary>
        /// <param name="builder">The builder <see cref="ContainerBuilder"/>. </param>
        protected override void Load(ContainerBuilder builder)
        {
            // The tag is read once while the module loads and is captured by the session lambda
            // below. "InCloud" selects the Redis session path, and "OnSite" selects SessionService
            // and the WebDAV registrations.
            string nameTag = NameTagResolver.GetNameTagFromEnvironment();

            // Metrics are chosen on the first resolve and kept, since the registration is a
            // singleton. With EnableMetrics false, every consumer shares one MetricsNoOp, and
            // changing the setting later has no effect until a new container is built.
            builder.Register(c =>
            {
                IMetrics metrics;
                var env = c.Resolve<IMetricsEnvironment>();
                if (env.EnableMetrics)
                {
                    metrics = new Implementation.Metrics(c.Resolve<ILogProvider>(), env);
                }
                else
                {
                    metrics = new Implementation.MetricsNoOp();
                }

                return metrics;
            }).As<IMetrics>().SingleInstance();

            builder.RegisterType<CustomerEntity>().As<ICustomerEntity>();

            // Each call of this delegate builds a fresh CustomerEntity with new, so the instance
            // gets only the Guid passed in and nothing from the container. For example, invoking
            // it twice with the same Guid yields two separate objects.
            builder.Register(c =>
            {
                return new Func<Guid, ICustomerEntity>(g =>
                {
                    return new CustomerEntity(g);
                });
            });

            // This is the three-argument variant of the factory above. Arguments go to the
            // constructor positionally as (g, h, i), so callers must supply them in that order.
            builder.Register(c =>
            {
                return new Func<Guid, string, string, ICustomerEntity>((g, h, i) =>
                    {
                        return new CustomerEntity(g, h, i);
                    });
            });

            builder.RegisterType<CustomerEntityValidator>().As<ICustomerValidator>();

            builder.RegisterType<ProfilingDataPoint>().As<IProfilingDataPoint>();

            builder.RegisterType<BulkProfilingData>().As<IBulkProfilingData>();

            // As a singleton, one profiling service and whatever it accumulates is shared by every
            // consumer.
            builder.RegisterType<ProfilingService>().As<IProfilingService>().SingleInstance();
            builder.RegisterType<CredentialStorage>().As<ICredentialStorage>();
            builder.RegisterType<ProfilingDataPoint>().As<IProfilingDataPoint>();

            builder.RegisterType<BulkProfilingData>().As<IBulkProfilingData>();

            builder.RegisterType<ProfilingService>().As<IProfilingService>().SingleInstance();
               
            // InstancePerRequest ties the resolver to the Web API request lifetime scope.
            // Resolving it outside a request scope makes Autofac throw, because no scope with the
            // matching tag exists.
            builder.RegisterType<OwinWebApiIpAddressResolver>().As<IOwinWebApiIpAddressResolver>().InstancePerRequest();

            builder.RegisterType<StringLocalizer>().As<IStringLocalizer>();

            builder.RegisterType<DnsHelper>().As<IDnsHelper>();

            builder.RegisterType<HostIpAddressResolver>().As<IHostIpAddressResolver>();

            // All six vendor handlers share one interface. Resolving IEnumerable of it returns
            // every handler in this registration order, while a single resolve returns the last
            // one, the Km handler.
            builder.RegisterType<HpVendorSpecificDefaultScanOptionHandler>().As<IVendorSpecificDefaultScanOptionHandler>();
            builder.RegisterType<SolvimexVendorSpecificDefaultScanOptionHandler>().As<IVendorSpecificDefaultScanOptionHandler>();
            builder.RegisterType<RicohVendorSpecificDefaultScanOptionHandler>().As<IVendorSpecificDefaultScanOptionHandler>();
            builder.RegisterType<XeroxVendorSpecificDefaultScanOptionHandler>().As<IVendorSpecificDefaultScanOptionHandler>();
            builder.RegisterType<CanonVendorSpecificDefaultScanOptionHandler>().As<IVendorSpecificDefaultScanOptionHandler>();
            builder.RegisterType<KmVendorSpecificDefaultScanOptionHandler>()
                .As<IVendorSpecificDefaultScanOptionHandler>();

            builder.RegisterType<VendorSpecificDefaultScanOptionProvider>().As<IVendorSpecificDefaultScanOptionProvider>();

            builder.RegisterType<Evritro.Mfp.Services.Lib.Session.UserInformation>().As<Evritro.Mfp.Services.Lib.Session.Interfaces.IUserInformation>();

            // Because it is registered after the plain type registration above, this lambda is
            // what a single IUserInformation resolve returns. The true constructor argument is
            // passed only when EnableUserAuthTtl compares equal to true; any other value takes the
            // parameterless constructor.
            builder.Register(c =>
                {
                    if (c.Resolve<ISessionTtlEnvironment>().EnableUserAuthTtl == true)
                    {
                        return new Evritro.Mfp.Services.Lib.Session.UserInformation(true);
                    }
                    else
                    {
                        return new Evritro.Mfp.Services.Lib.Session.UserInformation();
                    }
                })
                .As<Evritro.Mfp.Services.Lib.Session.Interfaces.IUserInformation>();

            builder.RegisterType<DeviceInformation>().As<IDeviceInformation>();

            builder.RegisterType<Evritro.Mfp.Services.Lib.Session.Session>().As<Evritro.Mfp.Services.Lib.Session.Interfaces.ISession>();

            builder.RegisterType<RedisSessionEnvironment>().As<ISessionEnvironment>().SingleInstance();
            builder.RegisterType<SessionSerializer>().As<ISessionSerializer>().SingleInstance();
            // The converters are registered under their Json.NET base type
            // CustomCreationConverter<T>. Consumers therefore request a converter by the interface
            // it creates rather than by its class.
            builder.RegisterType<SessionCreationConverter>().As<CustomCreationConverter<ISession>>()
            .SingleInstance();
            builder
                   .RegisterType<InterfaceCreationConverter<IAuthenticationWorkflows, AuthenticationWorkflows>>()
                   .As<CustomCreationConverter<IAuthenticationWorkflows>>()
                   .SingleInstance();

            builder.RegisterType<LoggerFactory>().As<ILoggerFactory>();

            // The same open generic adapter is registered four times, once per logger interface.
            // WithParameter fills only the constructor parameter of type ILogger, taking the
            // Runtime, Deployment or Timing channel from ILogProviderStandIn. SingleInstance on an
            // open generic gives one adapter per closed type; for example, one
            // IRuntimeLogger<SessionService> is shared by every consumer of that type.
            builder.RegisterGeneric(typeof(LogProviderILoggerAdapter<>))
                    .As(typeof(IRuntimeLogger<>))
                    .WithParameter((pi, ctx) => pi.ParameterType == typeof(ElteLix.Mps.Client.Mfp.Interfaces.ILogger),
                        (pi, ctx) => (ctx.Resolve<ILogProviderStandIn>()).Runtime)
                    .SingleInstance();
            builder.RegisterGeneric(typeof(LogProviderILoggerAdapter<>))
                    .As(typeof(IDeploymentLogger<>))
                    .WithParameter((pi, ctx) => pi.ParameterType == typeof(ElteLix.Mps.Client.Mfp.Interfaces.ILogger),
                        (pi, ctx) => (ctx.Resolve<ILogProviderStandIn>()).Deployment)
                    .SingleInstance();
            builder.RegisterGeneric(typeof(LogProviderILoggerAdapter<>))
                    .As(typeof(ITimingLogger<>))
                    .WithParameter((pi, ctx) => pi.ParameterType == typeof(ElteLix.Mps.Client.Mfp.Interfaces.ILogger),
                        (pi, ctx) => (ctx.Resolve<ILogProviderStandIn>()).Timing)
                    .SingleInstance();
            // Plain ILogger<T> requests go to the Runtime channel, the same one IRuntimeLogger<T>
            // uses. They do so through a separate registration, and therefore get a separate
            // adapter instance.
            builder.RegisterGeneric(typeof(LogProviderILoggerAdapter<>))
                    .As(typeof(ILogger<>))
                    .WithParameter((pi, ctx) => pi.ParameterType == typeof(ElteLix.Mps.Client.Mfp.Interfaces.ILogger),
                        (pi, ctx) => (ctx.Resolve<ILogProviderStandIn>()).Runtime)
                    .SingleInstance();

            builder.RegisterType<WebApiThrottleLogger>().As<IWebApiThrottleLogger>();

            // Register HttpClient singleton for reuse
            builder.RegisterType<System.Net.Http.HttpClient>()
                .AsSelf()
                .SingleInstance();

            // Built once as a singleton, so the in-memory token cache and the HttpClient created
            // here live as long as the container and are shared by every validation. The options
            // manager is assembled with empty configure and post-configure lists, so the cache
            // runs with default MemoryDistributedCacheOptions.
            builder.Register(c =>
            {
                var handler = c.Resolve<HttpClientHandler>();
                var cache = new Microsoft.Extensions.Caching.Distributed.MemoryDistributedCache(
                            new OptionsManager<MemoryDistributedCacheOptions>(
                                new OptionsFactory<MemoryDistributedCacheOptions>(
                                    Enumerable.Empty<IConfigureOptions<MemoryDistributedCacheOptions>>(),
                                    Enumerable.Empty<IPostConfigureOptions<MemoryDistributedCacheOptions>>())));
                // Authority comes from IdentityServiceUri in the attestation settings. The
                // HttpClient here wraps the HttpClientHandler resolved from the container, not the
                // HttpClient singleton registered above.
                var options = new AccessTokenValidationOptions
                {
                    Authority = c.Resolve<IAttestationTokenValidationSettings>().IdentityServiceUri,
                    EnableCaching = true,
                    CacheKeyPrefix = "SiteService",
                    HttpClient = new HttpClient(handler)
                };               

                var authenticator = new AccessTokenAuthenticator(options, new Clock(), cache);
                return new ElteLix.Mps.Client.Mfp.AssetTokenValidator.AssetTokenValidator(c.Resolve<IBasicAuthHeaderParser>(), authenticator);
            }).As<IAssetTokenValidator>().SingleInstance();

            // Registering these as DelegatingHandler as well puts each one in
            // IEnumerable<DelegatingHandler>. In this module that sequence also includes the two
            // attestation token handlers registered further down, all in registration order.
            builder.RegisterType<WebApiThrottlingHandler>().As<IWebApiThrottlingHandler>().As<DelegatingHandler>();
            builder.RegisterType<WebApiVersionHandler>().As<IWebApiVersionHandler>().As<DelegatingHandler>();

            builder.RegisterType<ElteLix.Mps.Client.Mfp.AssetTokenValidator.BasicAuthHeaderParser>().As<IBasicAuthHeaderParser>().SingleInstance();
            builder.RegisterType<AttestationTokenValidationBehavior>().As<IAttestationTokenValidationBehavior>();

            // The inspector type is chosen once, at first resolve. A requirement of Always yields
            // the unconditional inspector; any other value yields the conditional one, which is
            // also given the settings object.
            builder.Register<IAttestationTokenValidationInspector>(c =>
            {
                if (c.Resolve<IAttestationTokenValidationSettings>().PreCheckAssetTokenValidationRequirement() == AttestationTokenValidationRequirement.Always)
                {
                    return new AttestationTokenValidationInspector(
                        c.Resolve<IAssetTokenValidator>(),
                        c.Resolve<ILogProvider>(),
                        c.Resolve<IWcfRequestDataResolver>());
                }
                else
                {
                    return new ConditionalAttestationTokenValidationInspector(
                        c.Resolve<IAttestationTokenValidationSettings>(),
                        c.Resolve<IAssetTokenValidator>(),
                        c.Resolve<ILogProvider>(),
                        c.Resolve<IWcfRequestDataResolver>());
                }
            }).As<IAttestationTokenValidationInspector>().SingleInstance();

            builder.RegisterType<GlobalErrorHandlerBehavior>().As<IGlobalErrorHandlerBehavior>();
            builder.RegisterType<GlobalErrorHandler>().As<IGlobalErrorHandler>();

            builder.RegisterType<CustomerContextHelper>().As<Interfaces.ICustomerContextHelper>().SingleInstance();

            // Each invocation returns a new, empty dictionary keyed by Guid, so holders of this
            // factory can create independent session maps.
            builder.Register(c =>
            {
                return new Func<ConcurrentDictionary<Guid, ISession>>(
                    () => new ConcurrentDictionary<Guid, ISession>());
            });

            // Both session services are named singletons. The unnamed ISessionService registration
            // below selects between them.
            builder.RegisterType<SessionService>()
                .Named<ISessionService>("OnSite").SingleInstance();
            builder.RegisterType<RedisSessionService>()
                .Named<ISessionService>("InCloud").SingleInstance();
            // The selection is made on first resolve and cached as a singleton. Any tag other than
            // "InCloud" resolves the service named by that tag, so an unregistered tag makes
            // resolution fail. For "InCloud", a failure while constructing the Redis service is
            // logged and the "OnSite" service is returned instead, and it stays in use for the
            // container's lifetime.
            builder.Register(c =>
                {
                    if (nameTag != "InCloud")
                    {
                        return c.ResolveNamed<ISessionService>(nameTag);
                    }

                    try
                    {
                        var redisSessionService = c.ResolveNamed<ISessionService>("InCloud");
                        c.Resolve<ILogProvider>().Runtime.Log(Vendor.Generic,
                            "Successfully initialized Redis session service for cloud mode");
                        return redisSessionService;
                    }
                    catch (Exception ex)
                    {
                        c.Resolve<ILogProvider>().Runtime.LogError(Vendor.Generic,
                            $"Failed to initialize Redis session service. Falling back to on-premise session service. Error: {ex.Message}");
                        return c.ResolveNamed<ISessionService>("OnSite");
                    }
                })
                .As<ISessionService>()
                .SingleInstance();
            builder.RegisterType<ServerContextId>().As<IServerContextId>();
            builder.RegisterType<ServerContextIdSerializer>().As<IServerContextIdSerializer>().SingleInstance();

            builder.RegisterType<AwaRedirecter>().As<IAwaRedirecter>().SingleInstance();
            // With no lifetime given, this registration is instance-per-dependency. Every consumer
            // receives its own MemoryCache with default options, so cached entries are not shared
            // between consumers.
            builder.Register(c => new MemoryCache(new MemoryCacheOptions())).As<IMemoryCache>();

            builder.RegisterType<SiteServiceCache>()
            .As<ISiteServiceCache>()
            .SingleInstance();
            builder.RegisterType<UserMetadataCacheHandler>()
            .As<IUserMetadataCacheHandler>()
            .SingleInstance();
            // The event observers are singletons, so every component that resolves one works with
            // the same object and its state.
            builder.RegisterType<SecureReleaseSettingsChangedEventObserver>()
            .As<ISecureReleaseSettingsChangedEventObserver>()
            .SingleInstance();
            builder.RegisterType<ThemeChangedEventObserver>()
                .As<IThemeChangedEventObserver>()
                .SingleInstance();
            builder.RegisterType<DeviceProfileChangedEventObserver>()
            .As<IDeviceProfileChangedEventObserver>()
            .SingleInstance();
            builder.RegisterType<AdminCredentialChangedEventObserver>()
            .As<IAdminCredentialChangedEventObserver>()
            .SingleInstance();
            builder.RegisterType<SecurePrinterChangedEventObserver>()
                .As<ISecurePrinterChangedEventObserver>()
                .SingleInstance();
            builder.RegisterType<DeviceCodeAuthorizationEventObserver>()
                .As<IDeviceCodeAuthorizationEventObserver>()
                .SingleInstance();
            builder.RegisterType<AppVersionResolver>()
                .As<IAppVersionResolver>()
                .SingleInstance();

            builder.RegisterType<ClientStateSettingsResolver>()
            .As<IClientStateSettingsResolver>()
            .SingleInstance();

            builder.RegisterType<WebApiAttestationTokenHandler>()
            .As<IWebApiAttestationTokenHandler>()
            .As<DelegatingHandler>();

            builder.RegisterType<ConditionalWebApiAttestationTokenHandler>()
            .As<IConditionalWebApiAttestationTokenHandler>()
            .As<DelegatingHandler>();

            // Each call turns a URL into a new OWIN StartOptions object for that URL.
            builder.Register<Func<string, StartOptions>>(ctx => url => new StartOptions(url));

            builder.RegisterType<EmailHelper>().As<IEmailHelper>().SingleInstance();
            // Lifetimes differ by service: the SMTP, network, OneDrive, fax and O365 handlers are
            // created per dependency, while the email helper and the Graph email service are
            // shared singletons.
            builder.RegisterType<ScanToEmailSMTPService>().As<IScanToEmailSMTPService>().InstancePerDependency();
            builder.RegisterType<ScanToEmailGraphService>().As<IScanToEmailGraphService>().SingleInstance();
            builder.RegisterType<ScanToNetworkHandler>().As<IScanToNetworkHandler>().InstancePerDependency();
            // The ctx passed to the registration lambda must not be captured, so IComponentContext
            // is resolved from it to get a context that stays valid. The returned delegate
            // resolves its three dependencies from that context on every call and passes
            // Guid.Empty as the asset id. For example, factory(customerId) builds the same handler
            // as the two-Guid factory below called with (customerId, Guid.Empty).
            builder.Register<Func<Guid, IScanToNetworkHandler>>(ctx =>
            {
                var scope = ctx.Resolve<IComponentContext>();
                return (customerId) =>
                {
                    return new ScanToNetworkHandler(
                        scope.Resolve<ILogProvider>(),
                        scope.Resolve<IClientStateSettingsResolver>(),
                        scope.Resolve<INotificationEmailHandler>(),
                        customerId,
                        Guid.Empty);
                };
            }).SingleInstance();
            // The device web UI's network folder routes build their handler for the customer and
            // asset of the request.
            builder.Register<Func<Guid, Guid, IScanToNetworkHandler>>(ctx =>
            {
                // This uses the same captured-context pattern as the single-Guid factory, but here
                // both Guids come from the caller.
                var scope = ctx.Resolve<IComponentContext>();
                return (customerId, assetId) => new ScanToNetworkHandler(scope.Resolve<ILogProvider>(),
                    scope.Resolve<IClientStateSettingsResolver>(), scope.Resolve<INotificationEmailHandler>(), customerId, assetId);
            }).SingleInstance();
            builder.RegisterType<ScanToOneDriveHandler>().As<IScanToOneDriveHandler>().InstancePerDependency();
            builder.RegisterType<ScanToFaxService>().As<IScanToFaxService>().InstancePerDependency();
            builder.RegisterType<ScanToO365Handler>().As<IScanToO365Handler>().InstancePerDependency();
            // Each call builds a new GraphServiceClient. Its authentication delegate sets a Bearer
            // header from the given token's Token value and forces HTTP/1.1 on every outgoing
            // request. The token object is captured, so its Token value is read each time a
            // request is authenticated.
            builder.Register<Func<ExternalAccessToken, GraphServiceClient>>(ctx =>
            {
                var sppSettings = ctx.Resolve<ISppSettingsService>();

                return (office365Token) =>
                {
                    return new GraphServiceClient(new DelegateAuthenticationProvider((requestMessage) =>
                    {
                        requestMessage.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", office365Token.Token);

                        requestMessage.Version = new Version(1, 1);
                        return System.Threading.Tasks.Task.CompletedTask;
                    }), null);
                };
            });

            // String.Equals here is an ordinal, case-sensitive match. The WebDAV validator,
            // listener, dispatcher and service are registered only for the exact tag "OnSite".
            if (nameTag.Equals("OnSite"))
            {
                builder.RegisterType<WebDavAssetTokenValidator>()
                    .As<IWebDavValidator>()
                    .SingleInstance();
                builder.RegisterType<HttpListener>().AsSelf();
                // The dispatcher is built on each resolve from the WebDAV and temporary file
                // storage settings. Path.GetFullPath resolves WebDavPath against the current
                // directory, and the ScannedFiles subfolder is created if missing before any store
                // is opened on the root.
                builder.Register<IWebDavDispatcher>(c =>
                {
                    var webDavEnvironment = c.Resolve<IWebDavEnvironment>();
                    var temporaryFileStorageEnvironment = c.Resolve<ITemporaryFileStorageEnvironment>();
                    var logProvider = c.Resolve<ILogProvider>();

                    // Let FactoryServer create the desired IRequestHandler
                    var fileServerFactory = new RequestHandlerFactory();

                    // Create dispatcher for the WebDAV server
                    string path = webDavEnvironment.WebDavPath;

                    path = Path.GetFullPath(webDavEnvironment.WebDavPath);

                    // Directory.CreateDirectory also creates any missing parent folders, so a
                    // WebDavPath that does not exist yet is created along with ScannedFiles.
                    if (!Directory.Exists(Path.Combine(webDavEnvironment.WebDavPath, "ScannedFiles")))
                        {
                            Directory.CreateDirectory(Path.Combine(webDavEnvironment.WebDavPath, "ScannedFiles"));
                        }

                        // GetValueOrDefault treats a null setting as false, so only an explicit
                        // true selects the EncryptedDiskStore. Otherwise files go to a plain
                        // DiskStore over the same root.
                        if (temporaryFileStorageEnvironment.UseTemporaryFileStorage.GetValueOrDefault())
                    {
                        return new WebDavDispatcher(new EncryptedDiskStore(
                            path,
                            logProvider,
                            temporaryFileStorageEnvironment),
                        fileServerFactory);
                    }

                    return new WebDavDispatcher(new DiskStore(
                        path,
                        true),
                    fileServerFactory);
                });

                // This sits inside the "OnSite" branch, so hosts with any other tag get no WebDAV
                // service under ISelfHostedWebApp from this module.
                builder.RegisterType<WebDavService>()
                    .As<ISelfHostedWebApp>();
            }

            builder.RegisterType<ClientStateFeatureFlagResolver>()
                .As<IClientStateFeatureFlagResolver>()
                .SingleInstance();

            builder.RegisterType<UserMetadataCacheHandler>()
            .As<IUserMetadataCacheHandler>()
            .SingleInstance();

            // The vendor handlers are registered by name only. The providers below reach them
            // through these exact names.
            builder.RegisterType<SolvimexUserMetadataHandler>().Named<IVendorSpecificUserMetadataHandler>("Solvimex");
            builder.RegisterType<HpUserMetadataHandler>().Named<IVendorSpecificUserMetadataHandler>("HP");

            // Each provider pairs a vendor name with a delegate that resolves the matching named
            // handler through a captured IComponentContext. A handler is therefore created only
            // when the delegate runs, and with the default lifetime a new one is created on each
            // call. Both providers share one interface, so an IEnumerable resolve yields Solvimex
            // first, then HP.
            builder.Register(c =>
            {
                var ctx = c.Resolve<IComponentContext>();
                return new VendorSpecificUserMetadataProvider("Solvimex",
                    () => ctx.ResolveNamed<IVendorSpecificUserMetadataHandler>("Solvimex"));
            }).As<IVendorSpecificUserMetadataProvider>();

            builder.Register(c =>
            {
                var ctx = c.Resolve<IComponentContext>();
                return new VendorSpecificUserMetadataProvider("HP",
                    () => ctx.ResolveNamed<IVendorSpecificUserMetadataHandler>("HP"));
            }).As<IVendorSpecificUserMetadataProvider>();

            builder.RegisterType<TemporaryFileStorageService>()
                .As<ITemporaryFileStorageService>()
                .SingleInstance();
            // AutoActivate makes Autofac create this singleton when the container is built, rather
            // than at the first resolve.
            builder.RegisterType<ScanProcessingMetrics>()
                .As<IScanProcessingMetrics>()
                .SingleInstance()
                .AutoActivate();
            // Registered as its concrete type only, so consumers must depend on CommonMetrics
            // itself rather than on an interface.
            builder.RegisterType<CommonMetrics>().SingleInstance();
        }
    }
}
