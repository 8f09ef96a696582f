using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.MpsClientMfpLibCommons.Commons.Web.Interface;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.SignalRHost;
using Mps.Client.Mfp.SignalRHost.Interfaces;
using Xunit;

namespace Security.Tests.SignalRHost
{
    [CollectionDefinition("SignalR host")]
    public class SignalRHostCollection
    {
    }

    internal sealed class SiteEnvironment : IWebServiceEnvironment, IBackChannelEnvironment, IGatewayEnvironment, IExecutionEnvironment
    {
        public SiteEnvironment(int port)
        {
            BaseUrl = "http://127.0.0.1:" + port + "/";
        }

        public string BaseUrl { get; }
        public string BrandingSkin => null;
        public bool UseRedisBackplane { get; set; }
        public string BackplaneEventKey { get; set; } = "signalr-backplane";
        public string BackplaneConnectionString { get; set; }
        public string SharedSignalrKey { get; set; } = "shared-signalr-key";
        public string Gatewayurl => null;
        public int? GatewayLongPollingTimeout => 2;
        public string AssemblyMajorVersion => "9";
        public string AssemblyVersion => "9.8.7";
        public string HostName => "site";
    }

    /// <summary>
    /// The SignalR host as the service builds it: its module, the environments (as EnvironmentService
    /// provides them), the settings service double; started through ISelfHostedWebApp.
    /// </summary>
    internal sealed class SignalRSite : IDisposable
    {
        private readonly IContainer _container;
        private readonly ISelfHostedWebApp _app;

        public SignalRSite(bool cloud = false, Action<SiteEnvironment> configure = null, Action<ContainerBuilder> register = null)
        {
            Environment = new SiteEnvironment(Net.FreePort());
            configure?.Invoke(Environment);
            SppEnvironment.On("get_IsCloudBasedSiteService", _ => cloud);

            var builder = new ContainerBuilder();
            builder.RegisterModule<SignalRHostAutoFacModule>();
            builder.RegisterInstance(Log).As<ILogProvider>();
            builder.RegisterInstance(Environment).As<IWebServiceEnvironment>().As<IBackChannelEnvironment>().As<IGatewayEnvironment>().As<IExecutionEnvironment>();
            builder.RegisterInstance(SppEnvironment.Object).As<ISecurePullPrintEnvironment>();
            builder.RegisterInstance(Settings.Object).As<ISppSettingsService>();
            builder.RegisterInstance(InitializedHandler.Object).As<ICardReaderInitializedHandler>();
            register?.Invoke(builder);
            _container = builder.Build();

            _app = _container.Resolve<IEnumerable<ISelfHostedWebApp>>().Single();
            _app.SetDependencyResolver(_container);
            _app.Start();
        }

        public TestLog Log { get; } = new TestLog();
        public SiteEnvironment Environment { get; }
        public Fake<ISecurePullPrintEnvironment> SppEnvironment { get; } = new Fake<ISecurePullPrintEnvironment>();
        public Fake<ISppSettingsService> Settings { get; } = new Fake<ISppSettingsService>();
        public Fake<ICardReaderInitializedHandler> InitializedHandler { get; } = new Fake<ICardReaderInitializedHandler>();
        public ILifetimeScope Container => _container;
        public string HubEndpoint => Environment.BaseUrl + "signalr/signalr";

        public DeviceClient Device() => new DeviceClient(HubEndpoint);

        public void Dispose()
        {
            _app.Stop();
            _container.Dispose();
        }
    }
}
