using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Autofac.Core;
using ElteLix.Mps.Client.Mfp.AssetTokenValidator.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Types;
using Evritro.Core.CustomerContext.Implementation;
using Evritro.Core.CustomerContext.Interfaces;
using Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Evritro.Rest;
using Mps.Client.Mfp.MessageQueue;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.SignalRHost;
using Security.Tests.SignalRHost;

namespace Security.Tests.MessageQueue
{
    /// <summary>
    /// The on-site service as ServiceBootstrapper builds it (modules of 040, 088, 009, 081, the
    /// customer context, the child-service scan), with doubles for the cloud services; the SignalR
    /// host is started so device clients get the pushes.
    /// </summary>
    internal sealed class QueueSite : IDisposable
    {
        public const string KnownCard = "card-1";

        private readonly IContainer _container;
        private readonly ISelfHostedWebApp _app;
        private readonly List<IChildService> _children;

        public QueueSite()
        {
            Environment = new SiteEnvironment(Net.FreePort());
            Auth.On("GetAccessTokenForCardAsync", a => (string)a[0] == KnownCard ? new AccessToken { AccessToken = "token-" + a[0] } : null)
                .On("GetCredentialsFromAccessTokenAsync", a => new SppCredentials { Username = "alice", EmailAddress = "alice@example.test" });
            Jobs.On("ReleaseAllJobsAsync", a => new JobRelease { Jobs = new List<JobReleaseEntry> { new JobReleaseEntry() } });

            var builder = new ContainerBuilder();
            builder.RegisterModule<CommonsAutofacModule>();
            builder.RegisterModule<SignalRHostAutoFacModule>();
            builder.RegisterModule<MessageQueueAutofacModule>();
            builder.RegisterInstance(Log).As<ILogProvider>();
            builder.RegisterType<CustomerContextAccessor>().As<ICustomerContextAccessor>().SingleInstance();
            builder.RegisterType<CustomerContextFactory>().As<ICustomerContextFactory>().SingleInstance();
            builder.Register(_ => new CustomerConfiguration { DefaultCustomer = new Customer(Guid.Empty.ToString()), Enabled = true })
                .As<ICustomerContextConfiguration>().SingleInstance();
            RegisterChildServices(builder);

            builder.RegisterInstance(Environment).As<IWebServiceEnvironment>().As<Mps.Client.Mfp.SignalRHost.Interfaces.IBackChannelEnvironment>()
                .As<Evritro.MpsClientMfpLibCommons.Commons.Web.Interface.IGatewayEnvironment>().As<IExecutionEnvironment>();
            builder.Register(f => new Func<SppCredentials>(() => new SppCredentials()));
            builder.RegisterInstance(SppEnvironment.Object).As<ISecurePullPrintEnvironment>();
            builder.RegisterInstance(Auth.Object).As<ISppAuthenticationService>();
            builder.RegisterInstance(Jobs.Object).As<ISppJobsService>();
            builder.RegisterInstance(Settings.Object).As<ISppSettingsService>();
            builder.RegisterInstance(new Fake<ISignInTelemetryHelper>().Object).As<ISignInTelemetryHelper>();
            builder.RegisterInstance(new Fake<IAssetTokenValidator>().Object).As<IAssetTokenValidator>();
            builder.RegisterInstance(new Fake<IScanServiceEnvironment>().Object).As<IScanServiceEnvironment>();
            builder.RegisterInstance(new Fake<ISessionTtlEnvironment>().Object).As<ISessionTtlEnvironment>();
            builder.RegisterType<Mps.Client.Mfp.SecureJobIndexerProxy.Implementations.OnSiteCustomerIdResolver>().As<ICustomerIdResolver>();
            builder.RegisterInstance(new Fake<ICustomerIdProvider>().Object).As<ICustomerIdProvider>();
            builder.RegisterModule<Mps.Client.Mfp.Hp.AccessoriesService.AccessoriesServiceAutofacModule>();
            _container = builder.Build();

            // Only the SignalR web app is started (the WebDAV app of 040 is not under test).
            var signalR = _container.ComponentRegistry.RegistrationsFor(new TypedService(typeof(ISelfHostedWebApp)))
                .Single(r => r.Activator.LimitType == typeof(SignalRHostApp));
            _app = (ISelfHostedWebApp)_container.ResolveComponent(signalR, Enumerable.Empty<Parameter>());
            _app.SetDependencyResolver(_container);
            _app.Start();
            _children = _container.Resolve<IEnumerable<IChildService>>().ToList();
            _children.ForEach(c => c.Start());
        }

        /// <summary>
        /// ServiceBootstrapper's scan of child services (a service a module registers is not registered again).
        /// </summary>
        public static void RegisterChildServices(ContainerBuilder builder)
        {
            var assemblies = new[] { typeof(MessageQueueAutofacModule).Assembly };
            IComponentRegistry moduleRegistrations = null;
            builder.RegisterCallback(registry => moduleRegistrations = registry);
            builder.RegisterAssemblyTypes(assemblies)
                .Where(type => type.IsAssignableTo<IChildService>() && !type.IsAssignableTo<ICloudOnlyChildService>()
                    && !System.Linq.Enumerable.Any(moduleRegistrations.RegistrationsFor(new TypedService(typeof(IChildService))), r => r.Activator.LimitType == type))
                .As<IChildService>()
                .SingleInstance().PreserveExistingDefaults();
        }

        public TestLog Log { get; } = new TestLog();
        public SiteEnvironment Environment { get; }
        public Fake<ISecurePullPrintEnvironment> SppEnvironment { get; } = new Fake<ISecurePullPrintEnvironment>();
        public Fake<ISppAuthenticationService> Auth { get; } = new Fake<ISppAuthenticationService>();
        public Fake<ISppJobsService> Jobs { get; } = new Fake<ISppJobsService>();
        public Fake<ISppSettingsService> Settings { get; } = new Fake<ISppSettingsService>();
        public ILifetimeScope Container => _container;
        public IReadOnlyList<IChildService> Children => _children;

        public DeviceClient Device() => new DeviceClient(Environment.BaseUrl + "signalr/signalr");

        public void Dispose()
        {
            _children.ForEach(c => c.Stop());
            _app.Stop();
            _container.Dispose();
        }
    }
}
