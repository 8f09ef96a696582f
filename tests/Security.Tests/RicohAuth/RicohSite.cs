using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using Autofac;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Core.CustomerContext.Implementation;
using Evritro.Core.CustomerContext.Interfaces;
using Evritro.IdentityModel;
using Evritro.IdentityModel.Validation;
using Evritro.Mps.SecurePullPrint.iMFP;
using Evritro.MpsClientMfpLibCommons.Commons.Web.Interface;
using Flurl.Http;
using IdentityModel.Client;
using Mps.Client.Mfp.SecureJobIndexerProxy.Implementations;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Profiling.Interfaces;
using Security.Tests.SecureJobIndexerProxy;
using System.Net.Http.Headers;

namespace Security.Tests.RicohAuth
{
    internal sealed class SiteEnvironment : IWebServiceEnvironment, IThrottlingEnvironment, IExecutionEnvironment, IGatewayEnvironment, IMetricsEnvironment, ISessionTtlEnvironment, IWebEnvironment
    {
        public string BaseUrl { get; set; }
        public string WebAddress => BaseUrl;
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
    }

    /// <summary>The asset and customer headers the device sends (the web host's parser is not part of these apps).</summary>
    internal sealed class HeaderParser : IDeviceRequestHeaderParser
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

    internal sealed class StandInLog : ILogProviderStandIn
    {
        private readonly ILogProvider _log;
        public StandInLog(ILogProvider log) => _log = log;
        public ILogger Runtime => _log.Runtime;
        public ILogger Deployment => _log.Deployment;
        public ILogger Timing => _log.Timing;
    }

    internal sealed class SiteClientCredentials : IAuthenticationClientCredentialsProvider
    {
        public Task<AuthenticationClientCredentials> GetAuthenticationClientCredentialsAsync() =>
            Task.FromResult(new AuthenticationClientCredentials { ClientId = "site-client", ClientSecret = "site-secret" });
    }

    internal sealed class NoEmailSignIn : IMfpAuthenticationClientSettings
    {
        public Task<bool> GetIsEmailAuthenticationEnabled(Guid customerId) => Task.FromResult(false);
    }

    /// <summary>
    /// An identity service with one account: the password grant for it gets a token named after the
    /// user, any other account is refused.
    /// </summary>
    internal sealed class IdentityService : IDisposable
    {
        private readonly LoopbackServer _server;

        public IdentityService(string user, string password)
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
                if (request.Url.AbsolutePath == "/login/connect/token" && form["grant_type"] == "password" && form["username"] == user && form["password"] == password)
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
                ClientCredentialsProvider = new SiteClientCredentials(),
                DiscoveryCache = new DiscoveryCache(Authority, new DiscoveryPolicy { RequireHttps = false })
            };
            return new MfpAuthenticationClient(options, new TokenResponseValidator(), new IdentityTokenValidator(options.DiscoveryCache), new NoEmailSignIn());
        }

        public void Dispose() => _server.Dispose();
    }

    /// <summary>
    /// A site container as the service bootstrapper builds it (customer context, 040's commons module,
    /// the app's own module) with the environments and cloud clients pointed at the test's servers;
    /// the app is started on 127.0.0.1 and a free port.
    /// </summary>
    internal sealed class WebAppSite : IDisposable
    {
        private readonly IContainer _container;
        private readonly ISelfHostedWebApp _app;

        public WebAppSite(Action<ContainerBuilder> register, params Autofac.Module[] modules)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Environment.BaseUrl = $"http://127.0.0.1:{port}/";

            var builder = new ContainerBuilder();
            builder.RegisterModule<CommonsAutofacModule>();
            foreach (var module in modules)
            {
                builder.RegisterModule(module);
            }
            RegisterSite(builder, Log, Environment, Spp, CustomerId);
            register(builder);
            _container = builder.Build();

            // The vendor app, not the WebDAV share the commons module also registers as a web app.
            var registration = _container.ComponentRegistry.RegistrationsFor(new Autofac.Core.TypedService(typeof(ISelfHostedWebApp)))
                .Single(r => r.Activator.LimitType != typeof(Mps.Client.Mfp.Service.Commons.WebDav.Implementation.WebDavService));
            _app = (ISelfHostedWebApp)_container.ResolveComponent(registration, Enumerable.Empty<Autofac.Core.Parameter>());
            _app.SetDependencyResolver(_container);
            _app.Start();
            Client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
        }

        public Guid CustomerId { get; } = Guid.NewGuid();

        public TestLogProvider Log { get; } = new TestLogProvider();

        public SiteEnvironment Environment { get; } = new SiteEnvironment();

        public TestSppEnvironment Spp { get; } = new TestSppEnvironment();

        public HttpClient Client { get; }

        public T Resolve<T>() => _container.Resolve<T>();

        public HttpResponseMessage Send(HttpMethod method, string url, HttpContent content = null, params (string Name, string Value)[] headers)
        {
            var request = new HttpRequestMessage(method, url) { Content = content };
            request.Headers.TryAddWithoutValidation("X-Evritro-ClientApplicationVersion", "4.2.0.0");
            foreach (var header in headers)
            {
                request.Headers.TryAddWithoutValidation(header.Name, header.Value);
            }
            return Client.SendAsync(request).GetAwaiter().GetResult();
        }

        /// <summary>
        /// The registrations the service bootstrapper and the environment service make (customer
        /// context, logging, environments) with test settings; 040's commons module comes first.
        /// </summary>
        public static void RegisterSite(ContainerBuilder builder, TestLogProvider log, SiteEnvironment environment, TestSppEnvironment spp, Guid customerId)
        {
            builder.RegisterInstance(log).As<ILogProvider>();
            builder.RegisterInstance(new StandInLog(log)).As<ILogProviderStandIn>();
            builder.RegisterInstance(environment).AsImplementedInterfaces();
            builder.RegisterInstance(spp).As<ISecurePullPrintEnvironment>();
            builder.RegisterType<HeaderParser>().As<IDeviceRequestHeaderParser>();
            // The messages come from 040's string table through the resource resolver the web host module registers.
            builder.Register(_ => new CynoLor.ResourceResolver("en-US", new Dictionary<string, string>())).As<CynoLor.IResourceResolver>();
            builder.RegisterInstance(new OnSiteCustomerIdResolver(new FixedCustomerIdProvider(customerId))).As<ICustomerIdResolver>();
            builder.RegisterType<CustomerContextAccessor>().As<ICustomerContextAccessor>().SingleInstance();
            builder.RegisterType<CustomerContextFactory>().As<ICustomerContextFactory>().SingleInstance();
            builder.Register(_ => new CustomerConfiguration { DefaultCustomer = new Customer(Guid.Empty.ToString()), Enabled = true })
                .As<ICustomerContextConfiguration>().SingleInstance();
        }

        public static SppAuthenticationService Authentication(IComponentContext c, IdentityService identity) =>
            new SppAuthenticationService(c.Resolve<ILogProvider>(), c.Resolve<ISecurePullPrintEnvironment>(), c.Resolve<IProfilingService>(),
                identity?.Client(), null, () => new ElteLix.Mps.Client.Mfp.Types.SppCredentials(), null);

        /// <summary>The cloud data clients (settings, jobs) on the test's iMFP data service (none: a closed port).</summary>
        public static void DataService(ContainerBuilder builder, string imfpAddress)
        {
            builder.Register(c => new iMFPDataServiceClient(new FlurlClient(imfpAddress ?? "http://127.0.0.1:9/"))).As<IiMFPDataServiceClient>().SingleInstance();
            builder.Register(c => SettingsServices.Create(c.Resolve<IiMFPDataServiceClient>(), c.Resolve<ICustomerIdResolver>(), c.Resolve<ILogProvider>()))
                .As<ISppSettingsService>().SingleInstance();
            builder.Register(c => new SppJobsService(c.Resolve<ICustomerIdResolver>(), c.Resolve<ISppSettingsService>(), c.Resolve<IiMFPDataServiceClient>(),
                c.Resolve<ISecurePullPrintEnvironment>(), c.Resolve<ILogProvider>())).As<ISppJobsService>();
        }

        public void Dispose()
        {
            Client.Dispose();
            _app.Stop();
            _container.Dispose();
        }
    }
}
