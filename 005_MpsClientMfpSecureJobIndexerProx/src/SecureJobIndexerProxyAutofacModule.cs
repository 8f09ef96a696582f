/*
 * Registers the secure job indexer proxy's services with Autofac, mostly as container-wide
 * singletons mapped to their interfaces. Where an on-site and an in-cloud variant exist, both are
 * registered under a name, and the unnamed service forwards to whichever name the environment tag
 * picks. HTTP-based clients each get an HttpClientHandler built from the
 * ISecurePullPrintEnvironment web proxy. The MFP authentication client is assembled from options,
 * an OpenID discovery cache and token validators. Telemetry and feature-flag clients run on Kiota
 * adapters, and the feature provider switches to a local one when no feature-flag URL is
 * configured.
 */
using Autofac;
using Mps.Client.Mfp.SecureJobIndexerProxy.Extensions;
using Mps.Client.Mfp.SecureJobIndexerProxy.Implementations;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Utilities.Implementation;
using Mps.Client.Mfp.Service.Commons.SppExtensions.Interfaces;
using Evritro.IdentityModel;
using Evritro.IdentityModel.Logging;
using Evritro.Mps.Credstash;
using Evritro.Rest;
using System;
using System.Net.Http;
using Evritro.Mps.SecurePullPrint.iMFP;
using Evritro.IdentityModel.Validation;
using Evritro.DataProtection;
using Evritro.Mps.SecurePullPrint.iMFP.DataService;
using ElteLix.Mps.Client.Mfp.Ricoh.Deployment;
using Evritro.Mfp.Services.Lib.Interfaces;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using IdentityModel.Client;
using System.Net.NetworkInformation;
using Mps.Client.Mfp.Deployment.Common.Settings;
using System.IO.Abstractions;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Types;
using mps.client.mfp.deployment.common.Interface;
using System.Linq;
using Microsoft.Extensions.Logging;
using Evritro.DataProtection.CustomerKey.Reader;
using Microsoft.Kiota.Abstractions.Authentication;
using Microsoft.Kiota.Http.HttpClientLibrary;
using Evritro.EventSink;
using Evritro.Net.Http;
using Evritro.FeatureFlags;
using OpenFeature;

namespace Mps.Client.Mfp.SecureJobIndexerProxy
{
    /// <summary>
    /// Autofac module that holds the whole registration set; it does nothing until a
    /// ContainerBuilder registers it and calls Load.
    /// </summary>
    public class SecureJobIndexerProxyAutofacModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // The tag is the key for every ResolveNamed call below, so it must equal "OnSite" or
            // "InCloud"; any other value makes resolving ICustomerIdProvider,
            // IClientCredentialStorage or ICustomerIdResolver throw.
            var nameTag = NameTagResolver.GetNameTagFromEnvironment();

            builder.RegisterType<ServiceClientTracingLogAdapter>().AsSelf();

            builder.RegisterType<Evritro.Core.Ldap.LdapAuthenticator>().As<Evritro.Core.Ldap.ILdapAuthenticator>();

            // SingleInstance gives one shared object per container; registrations without it use
            // Autofac's default of a new instance per resolve.
            builder.RegisterType<SppAuthenticationService>().As<ISppAuthenticationService>().SingleInstance();
                       
            builder.RegisterType<SppJobsService>().As<ISppJobsService>();

            // One registration exposed under two interfaces, with no lifetime set, so each resolve
            // of either interface gets a fresh SppDeploymentService.
            builder.RegisterType<SppDeploymentService>().As<ISppDeploymentService>().As<IGlobalSettingsClient>();

            // These are two separate singleton registrations, so ISppSettingsService and
            // ISecurePrinterSettings are served by two different SppSettingsService instances, and
            // state set through one is not seen through the other.
            builder.RegisterType<SppSettingsService>().As<ISppSettingsService>().SingleInstance();
            builder.RegisterType<SppSettingsService>().As<ISecurePrinterSettings>().SingleInstance();

            builder.RegisterType<CloudHealthService>().As<ICloudHealthService>().SingleInstance();

            builder.RegisterType<MfpUserInfoClient>().AsSelf();

            builder.RegisterType<SppLoggingAdapter>().As<ILoggingAdapter>();

            // AsImplementedInterfaces together with AsSelf lets the concrete reader and every
            // interface it implements resolve to one shared instance.
            builder.RegisterType<MfpCustomerKeyReader>().AsSelf().AsImplementedInterfaces().SingleInstance();

            builder.RegisterType<DocumentNameDecrypter>().As<IDocumentNameDecrypter>().SingleInstance();

            builder.RegisterType<CustomerKeyService>().As<ICustomerKeyService>().SingleInstance();

            builder.RegisterType<CustomerKey>().As<ICustomerKey>();

            builder.RegisterType<ClientCredentials>().As<IClientCredentials>();

            builder.RegisterType<OnSiteClientIdentity>().As<IClientIdentity>().SingleInstance();

            builder.RegisterType<AwsEnvironment>().As<IAwsEnvironment>().SingleInstance();

            builder.RegisterType<SppAuthorizationService>().As<ISppAuthorizationService>().SingleInstance();

            builder.RegisterType<SppCostPresentationService>().As<ISppCostPresentationService>().SingleInstance();

            builder.RegisterType<UserBillingService>().As<IUserBillingService>().SingleInstance();

            builder.RegisterType<UserInfoService>().As<IUserInfoService>().SingleInstance();

            builder.RegisterType<PrintTelemetryHelper>().As<IPrintTelemetryHelper>().SingleInstance();

            builder.RegisterType<ScanTelemetryHelper>().As<IScanTelemetryHelper>().SingleInstance();

            builder.RegisterType<SignInTelemetryHelper>().As<ISignInTelemetryHelper>().SingleInstance();

            builder.RegisterType<Service.Commons.Office365.Implementation.Office365TokenService>().As<Service.Commons.Office365.Interfaces.IOffice365TokenService>().SingleInstance();

            builder.RegisterType<Service.Commons.ScanToEmail.Implementation.NotificationEmailHandler>().As<Service.Commons.ScanToEmail.Interfaces.INotificationEmailHandler>().SingleInstance();

            // The Credstash client is built lazily on first resolve, from the AWS environment name
            // and region, and then reused.
            builder.Register(c =>
            {
                var servicesEnvironment = c.Resolve<IAwsEnvironment>();
                return new Credstash(servicesEnvironment.AwsEnvironmentName, servicesEnvironment.AwsRegion);
            }).As<ICredstash>().SingleInstance();

            builder.RegisterType<OnSiteCustomerIdProvider>().Named<ICustomerIdProvider>("OnSite").SingleInstance();
            builder.RegisterType<StubCustomerIdProvider>().Named<ICustomerIdProvider>("InCloud").SingleInstance();
            // The forwarding registration is a singleton, so the tag is applied once and every
            // consumer shares the variant it picked.
            builder.Register<ICustomerIdProvider>(c => c.ResolveNamed<ICustomerIdProvider>(nameTag)).SingleInstance();
            builder.RegisterType<OnSiteClientCredentialService>().Named<IClientCredentialStorage>("OnSite").SingleInstance();
            builder.RegisterType<CloudClientCredentialService>().Named<IClientCredentialStorage>("InCloud").SingleInstance();

            // This AsSelf singleton and the IClientCredentialsProvider registration further down
            // are separate registrations, so resolving the concrete type and the interface yields
            // different instances.
            builder.RegisterType<ClientCredentialsProvider>().AsSelf().SingleInstance();

            builder.Register<IClientCredentialStorage>(c => c.ResolveNamed<IClientCredentialStorage>(nameTag)).SingleInstance();

            builder.RegisterType<OnSiteCustomerKeyProvider>().As<ICustomerKeyProvider>().SingleInstance();

            //Customer Id Resolver
            builder.RegisterType<OnSiteCustomerIdResolver>().Named<ICustomerIdResolver>("OnSite");
            builder.RegisterType<InCloudCustomerIdResolver>().Named<ICustomerIdResolver>("InCloud");
            // The named resolvers have no lifetime of their own, but this singleton wrapper
            // resolves the chosen one only once, so in practice a single resolver is used.
            builder.Register<ICustomerIdResolver>(c => c.ResolveNamed<ICustomerIdResolver>(nameTag)).SingleInstance();

            builder.RegisterType<BeaconCommunicationSettings>().As<IBeaconCommunicationSettings>().SingleInstance();

            // The storage passed in is the unnamed IClientCredentialStorage, which is the
            // tag-selected variant, not a fixed implementation.
            builder.Register(c => new AuthenticationClientCredentialsProvider(c.Resolve<IClientCredentialStorage>()))
                .AsSelf().As<IAuthenticationClientCredentialsProvider>().SingleInstance();
            builder.RegisterType<ClientCredentialsProvider>().As<IClientCredentialsProvider>().SingleInstance();
            builder.RegisterType<ServiceClientTokenProvider>().As<IServiceClientTokenProvider>().SingleInstance();

            builder.RegisterType<EmailAddressValidator>().As<IEmailAddressValidator>();

            // new Uri throws when ImfpDataServiceUri is null or malformed, so a bad setting
            // surfaces as a resolve failure for IiMFPDataServiceClient.
            builder.Register(c =>
            {
                var httpClientHandler = c.Resolve<HttpClientHandler>();
                var uri = new Uri(c.Resolve<ISecurePullPrintEnvironment>().ImfpDataServiceUri);
                var client = uri.CreateFlurlClient(httpClientHandler);
                return new iMFPDataServiceClient(client);
            }).As<IiMFPDataServiceClient>().SingleInstance();

            // An empty or null dashboard URI is allowed: the provider is then built around a null
            // dashboard instead of failing at resolve.
            builder.Register(c =>
            {
                var httpClientHandler = c.Resolve<HttpClientHandler>();
                var uri = c.Resolve<ISecurePullPrintEnvironment>().SecurePrintDashboardUri;
                Evritro.SecurePrintDashboard.SecurePrintDashboard dashboard = null;
                if (!string.IsNullOrEmpty(uri))
                {
                    var client = new Uri(uri).CreateFlurlClient(httpClientHandler);
                    dashboard = new Evritro.SecurePrintDashboard.SecurePrintDashboard(client);
                }
                return new SecurePrintDashboardProvider(dashboard);
            }).As<ISecurePrintDashboardProvider>().SingleInstance();

            builder.RegisterType<MfpAuthenticationClientSettings>().As<IMfpAuthenticationClientSettings>().SingleInstance();

            // All five dependencies are resolved when the singleton is first requested, so the
            // options, the validators and a fresh HttpClientHandler are fixed for the container's
            // life.
            builder.Register(c =>
            {
                return new MfpAuthenticationClient(
                    options: c.Resolve<MfpAuthenticationClientOptions>(),
                    tokenResponseValidator: c.Resolve<ITokenResponseValidator>(),
                    identityTokenValidator: c.Resolve<IIdentityTokenValidator>(),
                    innerHttpMessageHandler: c.Resolve<HttpClientHandler>(),
                    mfpAuthenticationClientSettings: c.Resolve<IMfpAuthenticationClientSettings>());
            }).As<IMfpAuthenticationClient>().SingleInstance();

            builder.RegisterType<IdentityTokenValidator>().As<IIdentityTokenValidator>();

            builder.RegisterType<TokenResponseValidator>().As<ITokenResponseValidator>();

            // The options carry no lifetime, so they are rebuilt on every resolve. Construction
            // errors are caught, logged and the variable is returned still null. The three
            // environment flags are read before the try, so failures in reading them are not
            // caught.
            builder.Register(c =>
            {
                MfpAuthenticationClientOptions mfpAuthClientOptions = null;

                var ldapAuth = c.Resolve<ISecurePullPrintEnvironment>().EnableLDAPSupport;
                var enableNewAuthClient = c.Resolve<ISecurePullPrintEnvironment>().UseCloudAuthentication;
                var loadUserInfo = c.Resolve<ISecurePullPrintEnvironment>().LoadUserInfo;
                var currentDomain = IPGlobalProperties.GetIPGlobalProperties().DomainName;
                try
                {
                    mfpAuthClientOptions = new MfpAuthenticationClientOptions(ldapAuth)
                    {
                        ClientCredentialsProvider = c.Resolve<IAuthenticationClientCredentialsProvider>(),
                        DiscoveryCache = c.Resolve<DiscoveryCache>(),
                        LdapAuthentication = ldapAuth,
                        LoadUserInfo = loadUserInfo,
                        CurrentDomain = currentDomain,
                        LoggingAdapter = c.Resolve<ILoggingAdapter>(),
                        KeyProvider = new MfpAuthenticationKeyProvider(enableNewAuthClient),
                        EnableRawCardAuthenticationSupport = enableNewAuthClient
                    };

                }

                catch (Exception ex)
                {
                    string message = ex.Message;

                    // Exceptions whose Source is System.DirectoryServices are reported with a
                    // fixed LDAP-unreachable message instead of the raw one; all others keep
                    // ex.Message.
                    if (ex.Source == "System.DirectoryServices")
                        message = "The LDAP server was not reachable.";

                    c.Resolve<ILogProvider>().Runtime.LogError(Vendor.Evritro,
                       $"ERROR: creating an instance of the {nameof(MfpAuthenticationClientOptions)}: {message}.");
                }

                return mfpAuthClientOptions;
            });

            // Each invoker gets a fresh HttpClientHandler, because that handler registration has
            // no lifetime.
            builder.Register(c=> new HttpMessageInvoker(c.Resolve<HttpClientHandler>()));

            builder.Register(c =>
            {
                // Resolving a Func gives the discovery cache a factory, so every call it makes
                // creates a new invoker with its own proxy-aware handler.
                var httpClient = c.Resolve<Func<HttpMessageInvoker>>();
                // Trimming trailing slashes before appending the path means a base URI written
                // with or without a final '/' ends up with exactly one slash before "login".
                var identityServiceUri = c.Resolve<ISecurePullPrintEnvironment>().IdentityServiceUri.TrimEnd('/') + "/login/.well-known/openid-configuration";
                DiscoveryPolicy policy = new DiscoveryPolicy
                {
                    RequireHttps = identityServiceUri.StartsWith("https://"),
                    AuthorityValidationStrategy = new StringComparisonAuthorityValidationStrategy(StringComparison.OrdinalIgnoreCase)
                };
                var opts = new DiscoveryCache(identityServiceUri, httpClient, policy);
                return opts;
            }).SingleInstance();

            // A new handler on every resolve; UseProxy is turned on only when the environment
            // supplies a proxy, so a null WebProxy means direct connections.
            builder.Register(c =>
            {
                var httpClientHandler = new HttpClientHandler();
                var webProxy = c.Resolve<ISecurePullPrintEnvironment>().WebProxy;
                httpClientHandler.Proxy = webProxy;
                httpClientHandler.UseProxy = webProxy != null;
                return httpClientHandler;
            });
            // Each call of the registered factory yields a new, empty SppCredentials.
            builder.Register(f => new Func<SppCredentials>(() => { return new SppCredentials(); }));
            builder.RegisterType<AttestationTokenValidationSettings>().As<IAttestationTokenValidationSettings>().SingleInstance();
            builder.RegisterType<ScannedDataService>().As<IScannedDataService>().InstancePerDependency();

            builder.Register(ctx =>
            {
                // Kiota's default handlers are chained in front and the platform-specific handler
                // from KiotaHandler becomes the innermost link that actually sends requests; the
                // HttpClient is given the first link of that chain.
                HttpClient httpClient = new HttpClient(KiotaClientFactory.ChainHandlersCollectionAndGetFirstLink(KiotaHandler(ctx.Resolve<ISecurePullPrintEnvironment>().WebProxy), KiotaClientFactory.CreateDefaultHandlers().ToArray()));
                var adapter = new HttpClientRequestAdapter(new AnonymousAuthenticationProvider(), httpClient: httpClient);
                ILogProvider log = ctx.Resolve<ILogProvider>();
                log.Runtime.Log(Vendor.Evritro, "Telemetry service url: " + ctx.Resolve<ITelemetryEnvironment>().TelemetryServiceUrl);
                // The URL is logged before this check, so a null value appears in the log twice;
                // the null-conditional TrimEnd below then passes null to the client.
                if(ctx.Resolve<ITelemetryEnvironment>().TelemetryServiceUrl == null)
                {
                    log.Runtime.LogVerbose(Vendor.Evritro, "Telemetry service url is null and can be ignored if the environment is Blueprint");
                }
                return new EventSinkServiceClient(adapter, ctx.Resolve<ITelemetryEnvironment>().TelemetryServiceUrl?.TrimEnd('/'));
            }).SingleInstance();

            builder.Register(ctx =>
            {
                // The handler chain is built the same way as the telemetry client's, including the
                // same proxy.
                HttpClient httpClient = new HttpClient(KiotaClientFactory.ChainHandlersCollectionAndGetFirstLink(KiotaHandler(ctx.Resolve<ISecurePullPrintEnvironment>().WebProxy), KiotaClientFactory.CreateDefaultHandlers().ToArray()));
                var adapter = new HttpClientRequestAdapter(new AnonymousAuthenticationProvider(), httpClient: httpClient);
                ctx.Resolve<ILogProvider>().Runtime.Log(Vendor.Evritro, "Feature-flag service service url: " + ctx.Resolve<IFeatureFlaggingEnvironment>().FeatureFlaggingServiceUrl);
                // Unlike the telemetry URL, this one is trimmed without a null check, so the
                // registration only resolves when FeatureFlaggingServiceUrl is set.
                return new FeatureFlagsServiceClient(adapter, ctx.Resolve<IFeatureFlaggingEnvironment>().FeatureFlaggingServiceUrl.TrimEnd('/'));
            }).SingleInstance();

            builder.RegisterType<LocalFeatureFlagProvider>();
            builder.RegisterType<Provider>();
            // The choice is made once, because the registration is a singleton: a null or empty
            // feature-flag URL selects LocalFeatureFlagProvider, and any other value selects
            // Provider.
            builder.Register<FeatureProvider>(ctx =>
            {
                if (string.IsNullOrEmpty(ctx.Resolve<IFeatureFlaggingEnvironment>().FeatureFlaggingServiceUrl))
                    return ctx.Resolve<LocalFeatureFlagProvider>();

                return ctx.Resolve<Provider>();
            }).As<FeatureProvider>().SingleInstance();

            // FeatureClient is a singleton, so it stays bound to the single FeatureProvider chosen
            // above.
            builder.RegisterType<FeatureClient>().As<IFeatureClient>().SingleInstance();
            builder.RegisterType<FeatureFlaggingHelper>().As<IFeatureFlaggingHelper>().SingleInstance();
        }

        // Kiota's default handler on net48 is WinHttpHandler, which needs Windows' winhttp.dll; elsewhere (Mono)
        // the one Kiota makes on other frameworks: an HttpClientHandler with the proxy, redirects left to Kiota.
        private static HttpMessageHandler KiotaHandler(System.Net.IWebProxy proxy) =>
            Environment.OSVersion.Platform == PlatformID.Win32NT
                ? KiotaClientFactory.GetDefaultHttpMessageHandler(proxy)
                : new HttpClientHandler { Proxy = proxy, AllowAutoRedirect = false };
    }
}
