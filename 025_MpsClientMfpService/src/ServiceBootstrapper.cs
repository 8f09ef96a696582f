/*
 * Builds the service's Autofac container from the modules and types in a fixed set of loaded
 * assemblies, adds shared registrations and a Prometheus metrics listener, and then starts
 * everything in a fixed order. The constructor loads the assemblies, builds the container, opens
 * the default customer context and sets up logging; a failure there is logged and rethrown. Start
 * returns at once and does the work on a background task: it verifies the customer key, runs the
 * host initializers, starts the web apps and then the child services. Only the parts that started
 * are recorded, and Stop and Dispose act on those lists.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO.Abstractions;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Mps.Client.Mfp.Service.Commons.Exceptions;
using Mps.Client.Mfp.Service.Commons.Implementation;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Interfaces;
using Mps.Client.Mfp.Service.Commons.Utilities.Implementation;
using Mps.Client.Mfp.Service.Commons.Utilities.Interface;
using Mps.Client.Mfp.Service.Implementation;
using Mps.Client.Mfp.Service.Services;
using Mps.Client.Mfp.WebHost.Implementation;
using Evritro.Core.CustomerContext.Implementation;
using Evritro.Core.CustomerContext.Interfaces;
using ElteLix.Mps.Client.Mfp.Common.Implementation;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Logging;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Interface;
using ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces;
using ElteLix.Mps.Client.Mfp.Ricoh.Deployment.Commons;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.SignalRHost.Interfaces;
using Mps.Client.Mfp.Service.Commons.WebDav.Interfaces;
using Mps.Client.Mfp.Xerox.Utils.Interface;
using Evritro.MpsClientMfpLibCommons.Commons.Web.Interface;
using Mps.Client.Mfp.Service.Commons.Utilities.Implementation;
using OpenTelemetry;
using OpenTelemetry.Exporter;
using OpenTelemetry.Metrics;
using OpenTelemetry.Resources;
using Console = System.Console;

namespace Mps.Client.Mfp.Service
{
    /// <summary>
    /// Owns one lifetime scope for the whole service; the constructor must finish before Start,
    /// Stop or Dispose can use the scope or the logger.
    /// </summary>
    public class ServiceBootstrapper : IDisposable
    {
        /// <summary>
        /// Child scope begun on the built container; every resolution in this class goes through
        /// it.
        /// </summary>
        private readonly ILifetimeScope _container;
        /// <summary>
        /// A web app is added only after its Start returned without throwing, so Stop only stops
        /// web apps that are running.
        /// </summary>
        private readonly List<ISelfHostedWebApp> _startedWebApps = new List<ISelfHostedWebApp>();
        /// <summary>
        /// Filled the same way as the web app list; Stop and Dispose act only on these services.
        /// </summary>
        private readonly List<IChildService> _startedChildServices = new List<IChildService>();
        private ILogProvider _logger;
        /// <summary>
        /// Created only in VerifyCustomer and only for a site service that is not cloud based;
        /// otherwise it stays null, hence the null-conditional in Stop.
        /// </summary>
        private CancellationTokenSource _cancelTokenSource;
        /// <summary>
        /// Opened in the constructor before anything else is resolved, and disposed last in
        /// Dispose.
        /// </summary>
        ICustomerContext _defaultContext;

        // Loads the assemblies whose modules and types are scanned when the container is built.
        private static void LoadAssemblies()
        {
            // Loading by name throws if an assembly cannot be found; the constructor's catch
            // reports it. This must run before BuildContainer, because GetAssemblies there returns
            // only assemblies already loaded.
            Assembly.Load("Mps.Client.Mfp.CloudConnector");
            Assembly.Load("mps.client.mfp.deployment.common");
            Assembly.Load("Mps.Client.Mfp.CloudSettingsChangeNotificationObserver");
            Assembly.Load("Mps.Client.Mfp.Canon.Deployment");
            Assembly.Load("Mps.Client.Mfp.Canon.Auth.WebApi");
            Assembly.Load("Mps.Client.Mfp.EWSBrowser");
            Assembly.Load("Mps.Client.Mfp.Hp.Commons");
            Assembly.Load("Mps.Client.Mfp.Hp.AccessoriesService");
            Assembly.Load("Mps.Client.Mfp.Hp.Auth.WebApi");
            Assembly.Load("Mps.Client.Mfp.Hp.Authentication.Services");
            Assembly.Load("Mps.Client.Mfp.Hp.PermissionsStore.WebApi");
            Assembly.Load("Mps.Client.Mfp.Hp.Statistics.Service");
            Assembly.Load("Mps.Client.Mfp.Hp.Deployment");
            Assembly.Load("Mps.Client.Mfp.HpWorkpath.Auth.WebApi");
            Assembly.Load("Mps.Client.Mfp.HpWorkpath.JobTracking");
            Assembly.Load("Mps.Client.Mfp.Km.Auth.WebApi");
            Assembly.Load("ElteLix.Mps.Client.Mfp.Km.Deployment");
            Assembly.Load("Mps.Client.Mfp.Km.OpenApiService");
            Assembly.Load("Mps.Client.Mfp.Lexmark.Auth.WebApi");
            Assembly.Load("Mps.Client.Mfp.Lexmark.Deployment");
            Assembly.Load("Mps.Client.Mfp.Ricoh.Auth.WebApi");
            Assembly.Load("ElteLix.Mps.Client.Mfp.Ricoh.Deployment");
            Assembly.Load("Mps.Client.Mfp.Solvimex.Auth.WebApi");
            Assembly.Load("Mps.Client.Mfp.Solvimex.Common");
            Assembly.Load("Mps.Client.Mfp.Solvimex.Deployment");
            Assembly.Load("Mps.Client.Mfp.Solvimex.JobTracking");
            Assembly.Load("Mps.Client.Mfp.Solvimex.Notification");
            Assembly.Load("Mps.Client.Mfp.Xerox.Auth.WebApi");
            Assembly.Load("Mps.Client.Mfp.Xerox.ConvAuth");
            Assembly.Load("Mps.Client.Mfp.Xerox.Accounting");
            Assembly.Load("Mps.Client.Mfp.Xerox.Deployment");
            Assembly.Load("Mps.Client.Mfp.Xerox.Utils");
            Assembly.Load("Mps.Client.Mfp.Deployment");
            Assembly.Load("Mps.Client.Mfp.MessageQueue");
            Assembly.Load("Mps.Client.Mfp.SecureJobIndexerProxy");
            Assembly.Load("Mps.Client.Mfp.SignalRHost");
            Assembly.Load("Mps.Client.Mfp.WebHost");
        }

        private IContainer BuildContainer()
        {
            // Read once here; the child-service filter below compares it with "InCloud".
            var nameTag = NameTagResolver.GetNameTagFromEnvironment();
            var builder = new ContainerBuilder();
            var assemblies = AppDomain.CurrentDomain.GetAssemblies();
            // Module callbacks are added before the explicit callback below, so their
            // registrations already exist when the child-service scan checks them.
            builder.RegisterAssemblyModules(assemblies);

            var assemblyVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

            // AutoActivate builds this singleton when the container is built, so the metrics
            // listener opens without anything resolving the meter provider.
            builder.Register(sp =>
                {
                    var logger = sp.Resolve<ILogProvider>();
                    var webEnvUri = new Uri(sp.Resolve<IWebEnvironment>().WebAddress);
                    var metricEndpoint = $"{webEnvUri.Scheme}://*:{webEnvUri.Port}";
                    var msg = $"Service \"Metrics\" is starting at '{webEnvUri.Scheme}://{webEnvUri.Host}:{webEnvUri.Port}/metrics', LISTEN '{metricEndpoint}'";
                    Console.WriteLine(msg);
                    logger.Runtime.Log(Vendor.Evritro, msg);
                    // The trailing wildcard collects every meter whose name starts with
                    // "Mps.Client.Mfp.".
                    return Sdk.CreateMeterProviderBuilder()
                        .AddMeter("Mps.Client.Mfp.*")
                        .SetResourceBuilder(ResourceBuilder.CreateDefault().AddService(serviceName: "MfpSiteService", serviceVersion: assemblyVersion.ToString(3)))
                       .AddPrometheusHttpListener((options) =>
                           {
                               // Metrics share the web address port; only the path tells them
                               // apart.
                               options.Port = webEnvUri.Port;
                               // Any host, at metricEndpoint (the exporter's Host takes no wildcard). Mono's
                               // HttpListener holds a wildcard port on every address, so the web apps and hosts
                               // could not listen on the base host beside it: there the base host and loopback names.
                               options.ConfigureHttpListener = (o, listener) =>
                               {
                                   // Clearing drops the prefixes the exporter set up, so only the
                                   // ones added below are used.
                                   listener.Prefixes.Clear();
                                   var hosts = Type.GetType("Mono.Runtime") == null ? new HashSet<string> { "*" } : new HashSet<string> { webEnvUri.Host, "localhost", "127.0.0.1" };
                                   foreach (var host in hosts)
                                       listener.Prefixes.Add($"{webEnvUri.Scheme}://{host}:{webEnvUri.Port}{o.ScrapeEndpointPath}/");
                               };
                           }).Build();
                }
            ).AutoActivate().SingleInstance();

            // Registered as itself so the wrapper on the next line can take it, while
            // IConfigurationReader resolves to the wrapper.
            builder.RegisterType<ConfigurationReader>().SingleInstance();
            builder.Register(c => new EnvironmentAwareConfigurationReader(c.Resolve<ConfigurationReader>()))
                .As<IConfigurationReader>().SingleInstance();
            // Registrations without SingleInstance use the Autofac default: a new instance on
            // every resolve.
            builder.RegisterType<LoggerConfig>().As<ILoggerConfig>();
            builder.RegisterType<LogProviderStandIn>().As<ILogProviderStandIn>().SingleInstance();
            // Singleton, so the instance the constructor resolves and gives to
            // LoggingTraceListener is the one every other consumer gets.
            builder.RegisterType<LogProviderShim<ServiceBootstrapper>>().As<ILogProvider>().SingleInstance();
            builder.RegisterType<CompositeLogger>().As<ICompositeLogger>();
            builder.RegisterType<FileLogger>().As<IFileLogger>();
            builder.RegisterType<TraceLogger>().As<ITraceLogger>();
            builder.RegisterType<EtwLogger>().As<IEtwLogger>();
            builder.RegisterType<MfpSiteServiceEventSource>();
            builder.RegisterType<StringEncoder>().As<IStringEncoder>().SingleInstance();
            builder.RegisterType<AssemblyOperations>().As<IAssemblyOperations>();
            builder.RegisterType<ZipCompression>().As<ICompression>();
            builder.RegisterType<EventLogOperations>().As<IEventLogOperations>();
            builder.RegisterType<EnvironmentOperations>().As<IEnvironmentOperations>();
            builder.RegisterType<TimeProvider>().As<ITimeProvider>();
            builder.RegisterType<CredentialStorage>().As<ICredentialStorage>();
            builder.RegisterType<LocalEnvironmentAgent>().As<ILocalEnvironmentAgent>();
            builder.RegisterType<CustomerContextAccessor>().As<ICustomerContextAccessor>().SingleInstance();
            builder.RegisterType<CustomerContextFactory>().As<ICustomerContextFactory>().SingleInstance();
            // Autofac derives the Func<Guid, ICustomerEntity> used in BeginDefaultCustomerContext
            // from this registration and passes the Guid to the Customer constructor by type.
            builder.RegisterType<Customer>().As<ICustomerEntity>().SingleInstance();
            // The default customer is built with the empty Guid, the same id
            // BeginDefaultCustomerContext passes.
            builder.Register(_ =>
            {
                var customerConfiguration = new CustomerConfiguration();
                customerConfiguration.DefaultCustomer = new Customer(Guid.Empty.ToString());
                customerConfiguration.Enabled = true;
                return customerConfiguration;
            }).As<ICustomerContextConfiguration>().SingleInstance();
            // Each IServiceHostInitializer class found is a singleton;
            // StartServiceHostInitializers runs them all.
            builder.RegisterAssemblyTypes(assemblies)
                .Where(type => type.IsAssignableTo<IServiceHostInitializer>())
                .As<IServiceHostInitializer>()
                .SingleInstance();
            // Cloud-only child services are registered only when the name tag is "InCloud".
            // PreserveExistingDefaults keeps an earlier registration as the default for
            // IChildService when one already exists; a child service a module already registers
            // (MfpClientPushService) is skipped, so it is not created and started twice.
            Autofac.Core.IComponentRegistry moduleRegistrations = null;
            // The callback stores the registry when the builder runs its callbacks at build time;
            // the Where predicate below reads it after that point.
            builder.RegisterCallback(registry => moduleRegistrations = registry);
            // Example: with a name tag other than "InCloud", a type that implements
            // ICloudOnlyChildService fails the filter and is never registered.
            builder.RegisterAssemblyTypes(assemblies)
                .Where(type => type.IsAssignableTo<IChildService>() && (nameTag == "InCloud" || !type.IsAssignableTo<ICloudOnlyChildService>())
                    && !System.Linq.Enumerable.Any(moduleRegistrations.RegistrationsFor(new Autofac.Core.TypedService(typeof(IChildService))), r => r.Activator.LimitType == type))
                .As<IChildService>()
                .SingleInstance().PreserveExistingDefaults();
            // One singleton serves every listed environment interface, so all consumers share the
            // same instance and its state.
            builder.RegisterType<EnvironmentService>().As<IDeploymentEnvironment>().As<IAccessoriesEnvironment>()
                .As<IStatisticsEnvironment>().As<IAuthServiceEnvironment>().As<ISecurePullPrintEnvironment>()
                .As<IWebServiceEnvironment>().As<ICanonEnvironment>().As<IKmEnvironment>().As<Mps.Client.Mfp.Km.Commons.Interface.IKmEnvironment>().As<IRicohEnvironment>().As<IXeroxEnvironment>()
                .As<IBackChannelEnvironment>().As<IMetricsEnvironment>().As<Mps.Client.Mfp.Service.Commons.Interfaces.ICacheControlEnvironment>()
                .As<Mps.Client.Mfp.Service.Commons.Interfaces.ILoggingEnvironment>()
                .As<Mps.Client.Mfp.Service.Commons.Interfaces.IExecutionEnvironment>().As<IGatewayEnvironment>().As<IThrottlingEnvironment>()
                .As<ITouchlessEnvironment>().As<IDebuggingEnvironment>()
                .As<IHpHomeDeviceAuthEnvironment>().As<IWebDavEnvironment>().As<IScanServiceEnvironment>()
                .As<ISessionTtlEnvironment>()
                .As<ITelemetryEnvironment>()
                .As<IFeatureFlaggingEnvironment>()
                .As<ISmtpConfigurationEnvironment>()
                .As<ITemporaryFileStorageEnvironment>()
                .SingleInstance();
            // InstancePerRequest makes this resolvable only inside a per-request lifetime scope;
            // resolving it from the service scope fails.
            builder.RegisterType<DeviceRequestHeaderParser>()
                .As<IDeviceRequestHeaderParser>()
                .InstancePerRequest();
            // Transient wrapper from System.IO.Abstractions over the real file system.
            builder.RegisterType<FileSystem>().As<IFileSystem>();

            return builder.Build();
        }

        /// <summary>
        /// Writes the same separator and product line to the runtime, deployment and timing logs,
        /// marking the start of a run in each.
        /// </summary>
        private void LoggingFileInit()
        {
            var message = "------------------------------------------------------------------------------------------------------------";
            var startupMsg = GenerateStartupMessage();
            _logger.Runtime.Log(Vendor.Evritro, message + "\n" + startupMsg);
            _logger.Deployment.Log(Vendor.Evritro, message + "\n" + startupMsg);
            _logger.Timing.Log(Vendor.Evritro, message + "\n" + startupMsg);
        }

        private string GenerateStartupMessage()
        {
            // Built directly rather than resolved, because the constructor calls this before the
            // container exists.
            var assemblyService = new AssemblyOperations();
            var processVersion = assemblyService.GetProcessVersion();
            var message = "Product information: Name = '" + processVersion.ProductName + "', Version = '" +
                          processVersion.ProductVersion + "'";
            return message ?? "";
        }

        /// <summary>
        /// Order matters: the assemblies must be loaded before the container is built, and the
        /// scope must exist before the customer context and logger are resolved.
        /// </summary>
        public ServiceBootstrapper()
        {
            try
            {
                // Print immediate startup information
                var separator = "============================================================================================================";
                var startupMsg = GenerateStartupMessage();
                Console.WriteLine(separator);
                Console.WriteLine("ASSEMBLY: " + startupMsg);
                Console.WriteLine("ServiceBootstrapper: Starting initialization...");

                LoadAssemblies();
                // The built container is not kept; only the child scope is stored, and later
                // resolutions use it.
                _container = BuildContainer().BeginLifetimeScope();
                // Opened before the logger is resolved, so anything created from here on already
                // has the default customer context.
                BeginDefaultCustomerContext();
                _logger = _container.Resolve<ILogProvider>();
                // The trace listener is given the logger through a static property, so trace
                // output reaches the same logger.
                LoggingTraceListener.Logger = _logger;
                LoggingFileInit();
                
                Console.WriteLine("ServiceBootstrapper: Initialization completed successfully");
            }
            catch (Exception ex)
            {
                // Combines the message, the inner exception message when there is one, and the
                // stack trace for the console, the logger and the event log.
                var errorMsg = "ServiceBootstrapper initialization failed: " + ex.Message;
                if (ex.InnerException != null)
                {
                    errorMsg += "\nInner Exception: " + ex.InnerException.Message;
                }
                errorMsg += "\nStack Trace: " + ex.StackTrace;
                
                Console.WriteLine("ERROR: " + errorMsg);
                
                // Try to log to various destinations
                try
                {
                    // _container is still null if loading the assemblies or building the container
                    // threw, so logging through the container is possible only after that point.
                    if (_container != null)
                    {
                        var logger = _container.Resolve<ILogProvider>();
                        logger.Runtime.LogError(Vendor.Evritro, errorMsg, ex);
                    }
                }
                catch { }
                
                try
                {
                    // Writes to the Windows event log under the source "MFP Site Service"; any
                    // failure here is swallowed as well.
                    System.Diagnostics.EventLog.WriteEntry("MFP Site Service", errorMsg, 
                        System.Diagnostics.EventLogEntryType.Error);
                }
                catch { }
                
                // A bare throw keeps the original exception and stack trace for the caller.
                throw;
            }
        }

        private void BeginDefaultCustomerContext()
        {
            var factory = _container.Resolve<ICustomerContextFactory>();
            // Autofac supplies the Func; invoking it with the empty Guid builds the Customer
            // registered as ICustomerEntity.
            var entity = _container.Resolve<Func<Guid, ICustomerEntity>>().Invoke(Guid.Empty);
            _defaultContext = factory.Create(entity, true);
        }

        /// <summary>
        /// Runs the initializers one by one; the first failure ends the loop, so later initializers
        /// never run, and it is wrapped with this method's name.
        /// </summary>
        private void StartServiceHostInitializers()
        {
            Console.WriteLine("Starting service hosts...");
            _logger.Runtime.Log(Vendor.Evritro, "Starting service hosts...");

            foreach (var initializer in _container.Resolve<IEnumerable<IServiceHostInitializer>>())
            {
                try
                {
                    initializer.Initialize();
                }
                catch (Exception ex)
                {
                    throw CreateStartupException("StartServiceHostInitializers", initializer.ToString(), ex);
                }
            }
        }

        private void StartSelfHostedWebApps()
        {
            Console.WriteLine("Starting self-hosted web apps...");
            _logger.Runtime.Log(Vendor.Evritro, "Starting self-hosted web apps...");

            foreach (var webApp in _container.Resolve<IEnumerable<ISelfHostedWebApp>>())
            {
                try
                {
                    _logger.Runtime.Log(Vendor.Evritro, $"[{GetLocale(nameof(StartSelfHostedWebApps))}] Starting {webApp}...");
                    // The web app gets the service scope before Start, so it can resolve from the
                    // same registrations.
                    webApp.SetDependencyResolver(_container);
                    webApp.Start();
                    _startedWebApps.Add(webApp);
                }
                catch (Exception ex)
                {
                    throw CreateStartupException("StartSelfHostedWebApps", webApp.ToString(), ex);
                }
            }
        }

        private void StartOtherChildServices()
        {
            Console.WriteLine("Starting other child services...");
            _logger.Runtime.Log(Vendor.Evritro, "Starting other child services...");
            // Materialising the enumerable creates each IRequireEagerActivation instance; the loop
            // body has nothing to do.
            foreach (var _ in _container.Resolve<IEnumerable<IRequireEagerActivation>>())
            {
                // Resolving these instances activates them eagerly, since automatic eager instantiation
                // does not happen in this context, which is neither a web call nor a message queue.
            }

            // The list holds services registered by modules as well as those found by the assembly
            // scan.
            foreach (var childService in _container.Resolve<IEnumerable<IChildService>>())
            {
                try
                {
                    _logger.Runtime.Log(Vendor.Evritro,
                        $"[{GetLocale(nameof(StartOtherChildServices))}] Starting {childService}...");
                    childService.Start();
                    _startedChildServices.Add(childService);
                }
                catch (Exception ex)
                {
                    throw CreateStartupException("StartOtherChildServices", childService.ToString(), ex);
                }
            }
        }

        /// <summary>
        /// Returns once the background task is queued; startup errors are logged inside the task
        /// and never reach the caller.
        /// </summary>
        public void Start()
        {
            Console.WriteLine("Starting service...");
            _logger.Runtime.Log(Vendor.Evritro, "Starting service...");

            // Sets the minimum to 200 worker threads and 200 I/O completion threads, so the pool
            // can reach that many threads on demand without waiting to inject new ones.
            ThreadPool.SetMinThreads(200, 200);

            Task.Run(() =>
            {
                var sw = System.Diagnostics.Stopwatch.StartNew();

                try
                {
                    // Each step needs the one before it: a customer key that fails to verify
                    // throws, so no host, web app or child service starts.
                    VerifyCustomer();
                    StartServiceHostInitializers();                                        
                    StartSelfHostedWebApps();
                    StartOtherChildServices();
                }
                catch (Exception ex)
                {
                    // Startup exceptions wrap the real cause, so the inner exception is logged
                    // with the wrapper's message, which names the method and the component.
                    var inner = ex is SiteServiceStartupException ? ex.InnerException : ex;
                    Console.WriteLine(ex.Message);
                    _logger.Runtime.LogError(Vendor.Evritro, inner, ex.Message);
                }

                // The FQDN check runs even when startup failed, because it comes after the catch.
                if (_container.Resolve<ILocalEnvironmentAgent>().FqdnHasChanged)
                {
                    _logger.Runtime.LogError(Vendor.Evritro,
                        $"[{GetLocale("Start")}] WARNING - Fully qualified domain name has changed.");
                }

                sw.Stop();
                Console.WriteLine("Started service");
                _logger.Runtime.Log(Vendor.Evritro, "Started service");
            });
        }

        /// <summary>
        /// Cancels a customer key load that may still be running, then stops child services before
        /// web apps, the reverse of the start order.
        /// </summary>
        public void Stop()
        {
            Console.WriteLine("Stopping service...");
            _logger.Runtime.Log(Vendor.Evritro, "Stopping service...");

            _cancelTokenSource?.Cancel();
            _startedChildServices.ForEach(childService => childService.Stop());
            _startedWebApps.ForEach(webApp => webApp.Stop());
        }

        /// <summary>
        /// Disposes the started child services, then the scope, then the default customer context
        /// opened in the constructor.
        /// </summary>
        public void Dispose()
        {

            _startedChildServices.ForEach(childService => childService.Dispose());
            _container?.Dispose();
            _defaultContext?.Dispose();
        }

        /// <summary>
        /// A cloud-based site service skips the check. Otherwise the registration is loaded with a
        /// token that Stop can cancel, and a null registration afterwards is a startup error.
        /// </summary>
        internal void VerifyCustomer()
        {
            Console.WriteLine("Verifying customer...");
            _logger.Runtime.Log(Vendor.Evritro, "Verifying customer...");

            if (!_container.Resolve<ISecurePullPrintEnvironment>().IsCloudBasedSiteService)
            {
                _cancelTokenSource = new CancellationTokenSource();
                var customerKeyProvider = _container.Resolve<ICustomerKeyProvider>();
                customerKeyProvider.LoadRegistration(_cancelTokenSource.Token);

                if (customerKeyProvider.Registration == null)
                {
                    throw new SiteServiceStartupException(
                        "An error occurred while verifying the Customer Key.  Check validity of the Key.dat or reset Isolated Storage");
                }
            }
        }

        /// <summary>
        /// Errors are logged and not rethrown, so a failed purge does not stop the caller.
        /// </summary>
        internal void ClearCredentialStorage()
        {
            try
            {
                _container.Resolve<ICredentialStorage>().Purge();
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Evritro, ex,
                    $"Exception caught in [{GetLocale("ClearCredentialStorage")}] Error clearing credential cache");
            }
        }

        /// <summary>
        /// Example: "Start" gives "ServiceBootstrapper.Start", the tag used in log lines.
        /// </summary>
        private static string GetLocale(string method)
        {
            return $"{nameof(ServiceBootstrapper)}.{method}";
        }

        /// <summary>
        /// The message carries the inner message and stack trace, and the inner exception is kept
        /// so that Start's catch can unwrap it.
        /// </summary>
        private static SiteServiceStartupException CreateStartupException(string method, string obj, Exception innerEx)
        {
            return new SiteServiceStartupException(
                $"Exception caught in [{GetLocale(method)}] Starting service {obj}.\n Message: {innerEx.Message}\n StackTrace: {innerEx.StackTrace}",
                innerEx);
        }
    }
}
