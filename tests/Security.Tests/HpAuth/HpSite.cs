using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Threading.Tasks;
using Autofac;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Core.CustomerContext.Implementation;
using Evritro.Core.CustomerContext.Interfaces;
using Evritro.IdentityModel;
using Evritro.IdentityModel.Validation;
using Evritro.Mps.SecurePullPrint.iMFP;
using Evritro.MpsClientMfpLibCommons.Commons.Web.Interface;
using Flurl.Http;
using IdentityModel.Client;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging.Abstractions;
using Mps.Client.Mfp.SecureJobIndexerProxy.Implementations;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Profiling.Interfaces;
using Security.Tests.SecureJobIndexerProxy;

namespace Security.Tests.HpAuth
{
    /// <summary>The site settings the HP apps read, pointed at 127.0.0.1 and a free port.</summary>
    internal sealed class HpSiteEnvironment : IWebServiceEnvironment, IThrottlingEnvironment, IExecutionEnvironment, IGatewayEnvironment,
        IMetricsEnvironment, ISessionTtlEnvironment, IAuthServiceEnvironment, IDebuggingEnvironment, ICacheControlEnvironment
    {
        public string BaseUrl { get; set; }
        public string BrandingSkin => "";
        public bool ThrottlingEnabled => false;
        public int AllowedConnectionsPerMinute => 1000;
        public string AssemblyMajorVersion => "4";
        public string AssemblyVersion => "4.2.0.0";
        public string HostName => "127.0.0.1";
        public string Gatewayurl => null;
        public int? GatewayLongPollingTimeout => null;
        public bool EnableMetrics => false;
        public string StatsdServerName => null;
        public int StatsdStatsdPort => 0;
        public string StatsdPrefix => null;
        public bool? EnableUserAuthTtl => false;
        public int? UserAuthTtl => null;
        public int? KeepaliveInterval => null;
        public string AuthenticationWebAddress { get; set; }
        public string AuthSessionAddress { get; set; }
        public string AuthenticationServiceAddress => BaseUrl + "hp/AuthenticationAgentService/AuthenticationAgentService.svc";
        public string AuthorizationServiceAddress => BaseUrl + "hp/AuthorizationAgentService/AuthorizationAgentService.svc";
        public string DeviceAuthenticationBaseAddress => BaseUrl + "hp/authentication";
        public bool UsePermissionsStore { get; set; }
        public string DebugMFPAssetId => null;
        public string DebugMFPExpiration => null;
        public bool EnableMocks { get; set; }
        public bool EnableDebug => false;
        public int SiteServiceCacheExpiryInSeconds => 60;
        public bool ShouldUseSlidingCacheExpiration => false;
    }

    internal sealed class HpStandInLog : ILogProviderStandIn
    {
        private readonly ILogProvider _log;

        public HpStandInLog(ILogProvider log) => _log = log;

        public ElteLix.Mps.Client.Mfp.Interfaces.ILogger Runtime => _log.Runtime;
        public ElteLix.Mps.Client.Mfp.Interfaces.ILogger Deployment => _log.Deployment;
        public ElteLix.Mps.Client.Mfp.Interfaces.ILogger Timing => _log.Timing;
    }

    internal sealed class HpHeaderParser : IDeviceRequestHeaderParser
    {
        private static Guid Read(HttpRequestHeaders headers, string name) =>
            headers.TryGetValues(name, out var values) && Guid.TryParse(values.First(), out var id) ? id : throw new ApplicationException("no " + name);

        public Guid GetAssetIdFromRequestHeaders(HttpRequestHeaders headers) => Read(headers, "X-Evritro-AssetId");
        public Guid GetCustomerIdFromRequestHeaders(HttpRequestHeaders headers) => Read(headers, "X-Evritro-CustomerId");
        public string GetAttestationTokenFromRequestHeaders(HttpRequestHeaders headers) => throw new NotSupportedException();
        public string GetDeviceIdFromDictionary(IDictionary<string, IEnumerable<string>> headers) => throw new NotSupportedException();
        public string GetSessionIdFromRequestHeaders(HttpRequestHeaders headers) => throw new NotSupportedException();
        public string GetSessionIdFromDictionary(IDictionary<string, IEnumerable<string>> headers) => throw new NotSupportedException();
        public Guid GetAssetIdFromDictionary(IDictionary<string, IEnumerable<string>> headers) => throw new NotSupportedException();
    }

    internal sealed class HpNoAttestation : IAttestationTokenValidationSettings
    {
        public AttestationTokenValidationRequirement PreCheckAssetTokenValidationRequirement() => AttestationTokenValidationRequirement.Never;
        public Task<bool> CheckIsAssetTokenValidationRequiredAsync() => Task.FromResult(false);
        public string IdentityServiceUri => null;
    }

    internal sealed class HpClientCredentials : IAuthenticationClientCredentialsProvider
    {
        public Task<AuthenticationClientCredentials> GetAuthenticationClientCredentialsAsync() =>
            Task.FromResult(new AuthenticationClientCredentials { ClientId = "site-client", ClientSecret = "site-secret" });
    }

    internal sealed class HpNoEmailSignIn : IMfpAuthenticationClientSettings
    {
        public Task<bool> GetIsEmailAuthenticationEnabled(Guid customerId) => Task.FromResult(false);
    }

    /// <summary>
    /// A token endpoint with one account: the password grant and the PIN sign-in (the on-site
    /// provider key is the base64 of the PIN) get a token named after the user; anything else is refused.
    /// </summary>
    internal sealed class HpTokenService : IDisposable
    {
        private readonly LoopbackServer _server;

        public HpTokenService(string user, string password, string pin)
        {
            _server = new LoopbackServer((request, body) =>
            {
                var authority = Authority;
                if (request.Url.AbsolutePath == "/login/.well-known/openid-configuration")
                {
                    return (200, "{\"issuer\":\"" + authority + "\",\"jwks_uri\":\"" + authority + "/.well-known/jwks\",\"token_endpoint\":\"" + authority + "/connect/token\"}");
                }
                if (request.Url.AbsolutePath == "/login/.well-known/jwks")
                {
                    return (200, "{\"keys\":[]}");
                }
                var form = body.Split('&').Select(p => p.Split('=')).ToDictionary(p => Uri.UnescapeDataString(p[0]), p => Uri.UnescapeDataString(p.Length > 1 ? p[1].Replace('+', ' ') : ""));
                form.TryGetValue("grant_type", out var grant);
                var byPassword = grant == "password" && form["username"] == user && form["password"] == password;
                var byPin = grant == "urn:mps:oauth:grant-type:external-login-authentication"
                            && form["urn:mps:oauth:external-login-authentication:provider"] == "managed-print-solutions:pin-code"
                            && form["urn:mps:oauth:external-login-authentication:provider-id"] == Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(pin));
                if (request.Url.AbsolutePath == "/login/connect/token" && (byPassword || byPin))
                {
                    return (200, "{\"access_token\":\"token-of-" + user + "\",\"token_type\":\"Bearer\",\"expires_in\":3600}");
                }
                return (400, "{\"error\":\"invalid_grant\"}");
            });
        }

        public string Authority => _server.BaseAddress + "login";

        public MfpAuthenticationClient Client()
        {
            var options = new MfpAuthenticationClientOptions(false)
            {
                LdapAuthentication = false,
                KeyProvider = new MfpAuthenticationKeyProvider(false),
                ClientCredentialsProvider = new HpClientCredentials(),
                DiscoveryCache = new DiscoveryCache(Authority, new DiscoveryPolicy { RequireHttps = false })
            };
            return new MfpAuthenticationClient(options, new TokenResponseValidator(), new IdentityTokenValidator(options.DiscoveryCache), new HpNoEmailSignIn());
        }

        public void Dispose() => _server.Dispose();
    }

    /// <summary>
    /// A site container built the way the service bootstrapper builds it (customer context, 040's
    /// commons module, the HP modules under test) with the cloud clients on the test's servers;
    /// the HP web apps are started on 127.0.0.1 and a free port.
    /// </summary>
    internal sealed class HpSite : IDisposable
    {
        private readonly IContainer _container;
        private readonly List<ISelfHostedWebApp> _apps = new List<ISelfHostedWebApp>();

        public HpSite(Action<ContainerBuilder> register, HpTokenService tokens = null, Func<HttpListenerRequest, string, (int, string)> imfp = null, bool inCloud = false, params Autofac.Module[] modules)
        {
            // The cloud data service: what the test answers, else an empty JSON object.
            DataService = new LoopbackServer((request, body) => imfp?.Invoke(request, body) ?? (200, "{}"));
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Environment.BaseUrl = $"http://127.0.0.1:{port}/";
            Spp.IsCloudBasedSiteService = inCloud;
            Spp.HpCallbackLogoutDisabled = false;
            Spp.HpCallbackLoginDisabled = false;

            var builder = new ContainerBuilder();
            builder.RegisterModule<CommonsAutofacModule>();
            foreach (var module in modules)
            {
                builder.RegisterModule(module);
            }
            builder.RegisterInstance(Log).As<ILogProvider>();
            builder.RegisterInstance(new HpStandInLog(Log)).As<ILogProviderStandIn>();
            builder.RegisterInstance(Environment).AsImplementedInterfaces();
            builder.RegisterInstance(Spp).As<ISecurePullPrintEnvironment>();
            builder.RegisterType<HpHeaderParser>().As<IDeviceRequestHeaderParser>();
            builder.Register(_ => new CynoLor.ResourceResolver("en-US", new Dictionary<string, string>())).As<CynoLor.IResourceResolver>();
            builder.RegisterType<HpNoAttestation>().As<IAttestationTokenValidationSettings>();
            builder.RegisterInstance(new OnSiteCustomerIdResolver(new FixedCustomerIdProvider(CustomerId))).As<ICustomerIdResolver>();
            builder.RegisterType<CustomerContextAccessor>().As<ICustomerContextAccessor>().SingleInstance();
            builder.RegisterType<CustomerContextFactory>().As<ICustomerContextFactory>().SingleInstance();
            builder.Register(_ => new CustomerConfiguration { DefaultCustomer = new Customer(Guid.Empty.ToString()), Enabled = true })
                .As<ICustomerContextConfiguration>().SingleInstance();
            builder.Register(c => new SppAuthenticationService(c.Resolve<ILogProvider>(), c.Resolve<ISecurePullPrintEnvironment>(), c.Resolve<IProfilingService>(),
                    tokens?.Client(), null, () => new ElteLix.Mps.Client.Mfp.Types.SppCredentials(), c.Resolve<ISppSettingsService>()))
                .As<ISppAuthenticationService>();
            builder.Register(c => new iMFPDataServiceClient(new FlurlClient(DataService.BaseAddress))).As<IiMFPDataServiceClient>().SingleInstance();
            builder.Register(c => new SppAuthorizationService(c.Resolve<ILogProvider>(), c.Resolve<IiMFPDataServiceClient>())).As<ISppAuthorizationService>();
            builder.Register(c => new SppSettingsService(c.Resolve<ICustomerIdResolver>(), new FixedServiceTokenProvider(), c.Resolve<IiMFPDataServiceClient>(), c.Resolve<ILogProvider>(),
                    new Mps.Client.Mfp.Service.Commons.Implementation.SiteServiceCache(NullLogger<Mps.Client.Mfp.Service.Commons.Implementation.SiteServiceCache>.Instance, new MemoryCache(new MemoryCacheOptions()), Environment),
                    null, null, Spp, null, null, null, null, null, null))
                .As<ISppSettingsService>().SingleInstance();
            register?.Invoke(builder);
            _container = builder.Build();

            // The HP apps, not the WebDAV share the commons module also registers as a web app.
            foreach (var registration in _container.ComponentRegistry.RegistrationsFor(new Autofac.Core.TypedService(typeof(ISelfHostedWebApp)))
                         .Where(r => r.Activator.LimitType != typeof(Mps.Client.Mfp.Service.Commons.WebDav.Implementation.WebDavService)))
            {
                var app = (ISelfHostedWebApp)_container.ResolveComponent(registration, Enumerable.Empty<Autofac.Core.Parameter>());
                app.SetDependencyResolver(_container);
                app.Start();
                _apps.Add(app);
            }
            Client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
        }

        public Guid CustomerId { get; } = Guid.NewGuid();

        public LoopbackServer DataService { get; }

        public TestLogProvider Log { get; } = new TestLogProvider();

        public HpSiteEnvironment Environment { get; } = new HpSiteEnvironment();

        public TestSppEnvironment Spp { get; } = new TestSppEnvironment();

        public HttpClient Client { get; }

        public T Resolve<T>() => _container.Resolve<T>();

        public HttpResponseMessage Send(HttpMethod method, string path, HttpContent content = null, params (string Name, string Value)[] headers)
        {
            var request = new HttpRequestMessage(method, Environment.BaseUrl + path) { Content = content };
            request.Headers.TryAddWithoutValidation("X-Evritro-ClientApplicationVersion", "4.2.0.0");
            foreach (var header in headers)
            {
                request.Headers.TryAddWithoutValidation(header.Name, header.Value);
            }
            return Client.SendAsync(request).GetAwaiter().GetResult();
        }

        public void Dispose()
        {
            Client.Dispose();
            _apps.ForEach(app => app.Stop());
            _container.Dispose();
            DataService.Dispose();
        }
    }
}
