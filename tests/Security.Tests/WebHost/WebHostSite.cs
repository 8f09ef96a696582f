using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Common.Implementation;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Core.CustomerContext.Implementation;
using Evritro.Core.CustomerContext.Interfaces;
using Evritro.IdentityModel;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.MpsClientMfpLibCommons.Commons.Web.Interface;
using Mps.Client.Mfp.MessageQueue;
using Mps.Client.Mfp.SecureJobIndexerProxy;
using Mps.Client.Mfp.SecureJobIndexerProxy.Implementations;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.WebHost;
using Newtonsoft.Json.Linq;
using Security.Tests.SecureJobIndexerProxy;

namespace Security.Tests.WebHost
{
    /// <summary>
    /// The site settings: one object answers every environment interface the service registers its
    /// environment service for. A value the test sets is returned, any other reads as its default.
    /// </summary>
    internal sealed class SiteSettings : RealProxy, IRemotingTypeInfo
    {
        public static readonly Type[] Environments =
        {
            typeof(IWebServiceEnvironment), typeof(ISecurePullPrintEnvironment), typeof(IDeploymentEnvironment), typeof(ICanonEnvironment),
            typeof(IRicohEnvironment), typeof(IWebDavEnvironment), typeof(IScanServiceEnvironment), typeof(ITemporaryFileStorageEnvironment),
            typeof(IMetricsEnvironment), typeof(ICacheControlEnvironment), typeof(ILoggingEnvironment), typeof(IExecutionEnvironment),
            typeof(IGatewayEnvironment), typeof(IThrottlingEnvironment), typeof(ITouchlessEnvironment), typeof(IDebuggingEnvironment),
            typeof(IHpHomeDeviceAuthEnvironment), typeof(ISessionTtlEnvironment), typeof(ITelemetryEnvironment),
            typeof(IFeatureFlaggingEnvironment), typeof(ISmtpConfigurationEnvironment), typeof(ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces.IAuthServiceEnvironment)
        };

        private readonly ConcurrentDictionary<string, object> _values = new ConcurrentDictionary<string, object>();

        public SiteSettings() : base(typeof(IWebServiceEnvironment))
        {
        }

        public object this[string name]
        {
            set { _values[name] = value; }
        }

        public string TypeName { get; set; }

        public bool CanCastTo(Type fromType, object o) => Environments.Any(fromType.IsAssignableFrom);

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            var method = (MethodInfo)call.MethodBase;
            object result = null;
            if (method.Name.StartsWith("set_"))
            {
                _values[method.Name.Substring(4)] = call.Args[0];
            }
            else if (method.Name.StartsWith("get_") && _values.TryGetValue(method.Name.Substring(4), out var value))
            {
                result = value;
            }
            else if (method.ReturnType != typeof(void))
            {
                result = method.ReturnType.IsValueType ? Activator.CreateInstance(method.ReturnType) : null;
            }
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }

        public void RegisterIn(ContainerBuilder builder)
        {
            var register = typeof(SiteSettings).GetMethod(nameof(Register), BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (var environment in Environments)
            {
                register.MakeGenericMethod(environment).Invoke(this, new object[] { builder });
            }
        }

        private void Register<T>(ContainerBuilder builder) where T : class
        {
            var proxy = (T)GetTransparentProxy();
            builder.Register(c => proxy).As<T>().SingleInstance();
        }
    }

    internal sealed class SiteConfiguration : IConfigurationReader
    {
        private readonly string _appData;

        public SiteConfiguration(string appData) => _appData = appData;

        public string GetSetting(string section, string key) => section == "generalSettings" && key == "appdataLocation" ? _appData : "";
    }

    /// <summary>The site log: the service's log provider and the stand-in the commons loggers write through.</summary>
    internal sealed class SiteLog : ILogProviderStandIn
    {
        public ElteLix.Mps.Client.Mfp.Interfaces.ILogger Runtime { get; } = new SiteLogger();

        public ElteLix.Mps.Client.Mfp.Interfaces.ILogger Deployment { get; } = new SiteLogger();

        public ElteLix.Mps.Client.Mfp.Interfaces.ILogger Timing { get; } = new SiteLogger();

        public IEnumerable<string> Errors => ((SiteLogger)Runtime).Lines.Where(l => l.StartsWith("ERROR"));
    }

    internal sealed class SiteLogger : ElteLix.Mps.Client.Mfp.Interfaces.ILogger
    {
        public readonly ConcurrentQueue<string> Lines = new ConcurrentQueue<string>();

        public bool IncludeVerbose { get; set; } = true;

        public void Log(Vendor vendor, string messageFormat, params object[] args) => Lines.Enqueue(messageFormat);

        public void LogError(Vendor vendor, string messageFormat, params object[] args) => Lines.Enqueue("ERROR " + messageFormat);

        public void LogError(Vendor vendor, Exception exception, string messageFormat, params object[] args) => Lines.Enqueue("ERROR " + messageFormat + " " + exception);

        public void LogVerbose(Vendor vendor, string messageFormat, params object[] args) => Lines.Enqueue(messageFormat);
    }

    /// <summary>No HP card reader set up on this site (the HP accessories part is not loaded here).</summary>
    internal sealed class NoMfp24Cards : ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces.IMfp24SupportedCards
    {
        public string CardType1 => null;
        public string CardType2 => null;
        public string CardType3 => null;
        public string CardType4 => null;
    }

    /// <summary>The site's own client credentials (registered with the cloud at install time).</summary>
    internal sealed class SiteCredentials : IServiceClientTokenProvider, IAuthenticationClientCredentialsProvider
    {
        public Task<string> GetTokenAsync(Guid customerId, CancellationToken cancellationToken = default) => Task.FromResult("service-token-" + customerId);

        public Task<AuthenticationClientCredentials> GetAuthenticationClientCredentialsAsync() =>
            Task.FromResult(new AuthenticationClientCredentials { ClientId = "site-client", ClientSecret = "site-secret" });
    }

    /// <summary>
    /// The cloud side the device UI talks to: the iMFP data service (settings, one device's held
    /// jobs, release and delete) and the identity service (discovery and device authorization).
    /// </summary>
    internal sealed class CloudServices : IDisposable
    {
        private readonly ConcurrentDictionary<string, JObject> _jobs = new ConcurrentDictionary<string, JObject>();
        private readonly LoopbackServer _imfp;
        private readonly LoopbackServer _identity;

        public CloudServices()
        {
            _imfp = new LoopbackServer((request, body) =>
            {
                var path = request.Url.AbsolutePath.Trim('/');
                if (request.HttpMethod == "GET" && path == "settings")
                {
                    return (200, Settings.ToString());
                }
                if (request.HttpMethod == "GET" && path == "jobs")
                {
                    var asset = request.QueryString["assetId"];
                    var items = _jobs.Values.Where(j => (string)j["assetId"] == asset).ToArray();
                    return (200, new JObject { ["items"] = new JArray(items), ["count"] = items.Length }.ToString());
                }
                if (request.HttpMethod == "POST" && path == "jobs/Actions/Release")
                {
                    var ids = Jobs(body).Select(j => (string)((JObject)j).GetValue("identifier", StringComparison.OrdinalIgnoreCase)).Where(_jobs.ContainsKey).ToArray();
                    return (200, new JObject { ["id"] = Guid.NewGuid().ToString(), ["status"] = "Completed", ["jobs"] = new JArray(ids.Select(id => new JObject { ["identifier"] = id })) }.ToString());
                }
                if (request.HttpMethod == "DELETE" && path == "jobs/Actions/Delete")
                {
                    var ids = Jobs(body).Select(j => (string)j).Where(id => _jobs.TryRemove(id, out _)).ToArray();
                    return (200, new JObject { ["jobs"] = new JArray(ids.Select(id => new JObject { ["identifier"] = id })) }.ToString());
                }
                return (404, "");
            });

            _identity = new LoopbackServer((request, body) =>
            {
                var authority = _identity.BaseAddress + "login";
                var path = request.Url.AbsolutePath;
                if (path == "/login/.well-known/openid-configuration")
                {
                    return (200, new JObject
                    {
                        ["issuer"] = authority,
                        ["jwks_uri"] = authority + "/.well-known/jwks",
                        ["token_endpoint"] = authority + "/connect/token",
                        ["device_authorization_endpoint"] = authority + "/connect/deviceauthorization"
                    }.ToString());
                }
                if (path == "/login/.well-known/jwks")
                {
                    return (200, "{\"keys\":[]}");
                }
                var basic = (request.Headers["Authorization"] ?? "").Replace("Basic ", "");
                bool siteClient = body.Contains("client_id=site-client")
                    || (basic.Length > 0 && Encoding.UTF8.GetString(Convert.FromBase64String(basic)).StartsWith("site-client:"));
                if (path == "/login/connect/deviceauthorization" && siteClient)
                {
                    DeviceAuthorizations.Enqueue(request.Url.Query + " " + body);
                    return (200, new JObject
                    {
                        ["device_code"] = "device-" + DeviceAuthorizations.Count,
                        ["user_code"] = "WXYZ-" + DeviceAuthorizations.Count,
                        ["verification_uri"] = authority + "/device",
                        ["expires_in"] = 300,
                        ["interval"] = 5
                    }.ToString());
                }
                return (400, "{\"error\":\"invalid_request\"}");
            });
        }

        public JObject Settings { get; } = new JObject { ["displayJobOwner"] = true };

        private static JToken Jobs(string body) => JObject.Parse(body).GetValue("jobs", StringComparison.OrdinalIgnoreCase);

        public ConcurrentQueue<string> DeviceAuthorizations { get; } = new ConcurrentQueue<string>();

        public string ImfpAddress => _imfp.BaseAddress;

        public string IdentityAddress => _identity.BaseAddress;

        public ConcurrentQueue<string> ImfpRequests => _imfp.Requests;

        public void AddJob(Guid assetId, string name, int pages, DateTime submitted)
        {
            var id = Guid.NewGuid().ToString();
            _jobs[id] = new JObject
            {
                ["identifier"] = id,
                ["documentName"] = name,
                ["owner"] = "alice",
                ["totalPages"] = pages,
                ["submittedTime"] = submitted,
                ["assetId"] = assetId.ToString()
            };
        }

        public string JobId(string name) => _jobs.Values.Where(j => (string)j["documentName"] == name).Select(j => (string)j["identifier"]).SingleOrDefault();

        public void Dispose()
        {
            _imfp.Dispose();
            _identity.Dispose();
        }
    }

    /// <summary>
    /// The site container as the service bootstrapper builds it (the program's Autofac modules,
    /// customer context, one settings object for the environments) with the cloud services pointed
    /// at the test's loopback servers; the device web UI is started on 127.0.0.1 and a free port.
    /// </summary>
    internal sealed class WebHostSite : IDisposable
    {
        private readonly IContainer _container;
        private readonly ISelfHostedWebApp _app;
        private static readonly object WebRootLock = new object();
        private readonly string _appData;

        public WebHostSite(Action<SiteSettings> configure = null)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            BaseAddress = $"http://127.0.0.1:{port}/";

            _appData = Path.Combine(Path.GetTempPath(), "webhost-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(_appData, "Configuration"));
            File.WriteAllText(Path.Combine(_appData, "Configuration", "Communication.json"),
                new JObject { ["Services"] = new JObject { ["IdentityAuthority"] = new JObject { ["Endpoint"] = Cloud.IdentityAddress } } }.ToString());

            Settings["BaseUrl"] = BaseAddress;
            Settings["AssemblyVersion"] = "4.2.0.0";
            Settings["SiteServiceCacheExpiryInSeconds"] = 60;
            Settings["ImfpDataServiceUri"] = Cloud.ImfpAddress;
            Settings["IdentityServiceUri"] = Cloud.IdentityAddress;
            configure?.Invoke(Settings);

            // The web root sits beside the web host assembly, as installed; the test runner may load
            // that assembly from a shadow copy without it.
            lock (WebRootLock)
            {
                var webRoot = Path.Combine(Path.GetDirectoryName(typeof(WebHostAutofacModule).Assembly.Location), "wwwroot");
                if (!Directory.Exists(webRoot))
                {
                    Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wwwroot"), webRoot);
                }
            }

            var builder = new ContainerBuilder();
            builder.RegisterModule<CommonsAutofacModule>();
            builder.RegisterModule<SecureJobIndexerProxyAutofacModule>();
            builder.RegisterModule<MessageQueueAutofacModule>();
            builder.RegisterModule<Mps.Client.Mfp.SignalRHost.SignalRHostAutoFacModule>();
            builder.RegisterModule<WebHostAutofacModule>();
            Settings.RegisterIn(builder);
            builder.RegisterInstance(Log).As<ILogProvider>().As<ILogProviderStandIn>();
            builder.RegisterInstance(new SiteConfiguration(_appData)).As<IConfigurationReader>();
            builder.RegisterType<System.IO.Abstractions.FileSystem>().As<System.IO.Abstractions.IFileSystem>();
            builder.RegisterType<CustomerContextAccessor>().As<ICustomerContextAccessor>().SingleInstance();
            builder.RegisterType<CustomerContextFactory>().As<ICustomerContextFactory>().SingleInstance();
            builder.Register(_ => new CustomerConfiguration { DefaultCustomer = new Customer(Guid.Empty.ToString()), Enabled = true })
                .As<ICustomerContextConfiguration>().SingleInstance();
            builder.RegisterInstance(new OnSiteCustomerIdResolver(new FixedCustomerIdProvider(CustomerId))).As<ICustomerIdResolver>();
            // Registered in the program by the Ricoh deployment module.
            builder.RegisterType<mps.client.mfp.deployment.common.Implementation.CustomerSecrets>().As<mps.client.mfp.deployment.common.Interface.ICustomerSecrets>();
            builder.RegisterType<NoMfp24Cards>().As<ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces.IMfp24SupportedCards>();
            builder.RegisterType<SiteCredentials>().As<IServiceClientTokenProvider>().As<IAuthenticationClientCredentialsProvider>().SingleInstance();
            _container = builder.Build();

            // The device UI, not the other web apps the modules register.
            var registration = _container.ComponentRegistry.RegistrationsFor(new Autofac.Core.TypedService(typeof(ISelfHostedWebApp)))
                .Single(r => r.Activator.LimitType == typeof(Mps.Client.Mfp.WebHost.WebApp));
            _app = (ISelfHostedWebApp)_container.ResolveComponent(registration, Enumerable.Empty<Autofac.Core.Parameter>());
            _app.SetDependencyResolver(_container);
            _app.Start();
            Client = new HttpClient();
        }

        public CloudServices Cloud { get; } = new CloudServices();

        public SiteSettings Settings { get; } = new SiteSettings();

        public SiteLog Log { get; } = new SiteLog();

        public Guid CustomerId { get; } = Guid.NewGuid();

        public Guid AssetId { get; } = Guid.NewGuid();

        public string BaseAddress { get; }

        public HttpClient Client { get; }

        public ISessionService Sessions => _container.Resolve<ISessionService>();

        public T Resolve<T>() => _container.Resolve<T>();

        /// <summary>A device session of the site's printer with a signed-in user.</summary>
        public ISession SignIn(Vendor vendor)
        {
            var session = Sessions.CreateSession(CustomerId, AssetId);
            session.Device.Vendor = vendor;
            session.Device.AuthWorkflows = new AuthenticationWorkflows { IsUserPasswordEnabled = true };
            session.User.Username = "alice";
            session.User.AccessToken = new Evritro.Rest.AccessToken { AccessToken = "user-token", TokenType = "Bearer" };
            return Sessions.SaveSessionAsync(session).GetAwaiter().GetResult();
        }

        /// <summary>A request as the device browser sends it: its identity headers and the user's token.</summary>
        public HttpResponseMessage Send(HttpMethod method, string path, string json = null, bool identified = true)
        {
            var request = new HttpRequestMessage(method, BaseAddress + path);
            if (json != null)
            {
                request.Content = new StringContent(json, Encoding.UTF8, "application/json");
            }
            if (identified)
            {
                request.Headers.Add("X-Evritro-AssetId", AssetId.ToString());
                request.Headers.Add("X-Evritro-CustomerId", CustomerId.ToString());
                request.Headers.Add("X-Evritro-Vendor", "hp");
                request.Headers.Add("Authorization", "Bearer user-token");
            }
            return Client.SendAsync(request).GetAwaiter().GetResult();
        }

        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (var file in Directory.GetFiles(from))
            {
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)), true);
            }
            foreach (var folder in Directory.GetDirectories(from))
            {
                Copy(folder, Path.Combine(to, Path.GetFileName(folder)));
            }
        }

        public void Dispose()
        {
            Client.Dispose();
            _app.Stop();
            _container.Dispose();
            Cloud.Dispose();
            try
            {
                Directory.Delete(_appData, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
