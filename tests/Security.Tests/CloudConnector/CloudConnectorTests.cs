using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using Autofac;
using ElteLix.Mps.Client.Mfp.CloudConnector;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Mps.JsonRpc;
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels;
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels.Software;
using Mps.Client.Mfp.CloudConnector.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Implementation;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Security.Tests.Deployment;
using Xunit;

namespace Security.Tests.CloudConnector
{
    /// <summary>
    /// The cloud (a JSON-RPC websocket server on 127.0.0.1) sends commands to the connector the
    /// start runs (CloudConnectorService from the connector's module); the connector forwards them
    /// to MfpDeployment.svc, which hands them to the vendor handler the test registers, and the
    /// outcome is posted back through the deployment service.
    /// </summary>
    public class CloudConnectorTests : IDisposable
    {
        private readonly TestSetupHandler _handler = new TestSetupHandler();
        private readonly TestClientIdentity _identity = new TestClientIdentity();
        private readonly Recorder<ISppDeploymentService> _cloudCallbacks = new Recorder<ISppDeploymentService>();
        private readonly Recorder<ISppSettingsService> _settings = new Recorder<ISppSettingsService>();
        private readonly WebSocketExchangeServer _cloud;
        private readonly IContainer _container;
        private readonly List<IChildService> _childServices;

        public CloudConnectorTests()
        {
            _cloud = new WebSocketExchangeServer($"ws://127.0.0.1:{DeploymentHost.FreePort()}/connector", new TestAuthorizationValidator(_identity));
            _cloud.Start();

            var builder = DeploymentHost.Builder(out _, new TestSetupProvider("acme", _handler));
            builder.RegisterModule<CloudConnectorAutofacModule>();
            builder.RegisterAssemblyTypes(typeof(CloudConnectorAutofacModule).Assembly)
                .Where(type => type.IsAssignableTo<IChildService>())
                .As<IChildService>()
                .SingleInstance();
            builder.RegisterInstance(_identity).As<IClientIdentity>();
            builder.RegisterInstance(new TestBeaconSettings(_cloud.ListeningUri.ToString())).As<IBeaconCommunicationSettings>();
            builder.RegisterInstance(_cloudCallbacks.Instance).As<ISppDeploymentService>();
            builder.RegisterInstance(new Recorder<ISecurePullPrintEnvironment>().Instance).As<ISecurePullPrintEnvironment>();
            builder.RegisterInstance(new Recorder<IExecutionEnvironment>().Instance).As<IExecutionEnvironment>();
            builder.RegisterInstance(_settings.Instance).As<ISppSettingsService>();
            builder.RegisterType<SecureReleaseSettingsChangedEventObserver>().As<ISecureReleaseSettingsChangedEventObserver>().SingleInstance();
            _container = builder.Build();

            DeploymentHost.StartServiceHosts(_container);
            using (var joined = new ManualResetEventSlim())
            {
                _cloud.SessionAdded += (s, e) => joined.Set();
                _childServices = _container.Resolve<IEnumerable<IChildService>>().ToList();
                _childServices.ForEach(c => c.Start());
                Assert.True(joined.Wait(15000), "the connector did not join the cloud");
            }
        }

        public void Dispose()
        {
            _childServices.ForEach(c => c.Stop());
            _container.Dispose();
            _cloud.Stop();
        }

        private T Cloud<T>() where T : class => new JsonRpcClientChannel<T>(_cloud, $"{_identity.CustomerId}#imfp-deployment-service#{_identity.MachineId}").GetChannel();

        private static InstallData Printer(string make, Settings settings) => new InstallData
        {
            Device = new SecurePrinter { Id = Guid.NewGuid(), Make = make, Model = "MX-1", NetworkAddress = "127.0.0.1" },
            Settings = settings
        };

        private static Settings CardAndPin() => new Settings
        {
            AuthenticationWorkflows = new[] { "card", "user-pin" },
            AdministratorCredentials = new AdministratorCredentials { Username = "admin", Password = "secret" }
        };

        private (string Callback, T Response) Posted<T>()
        {
            var args = _cloudCallbacks.Next(nameof(ISppDeploymentService.SecurePrinterProvisioningResponse));
            return ((string)args[0], Assert.IsType<T>(args[1]));
        }

        [Fact]
        public void Install_reaches_the_vendor_handler_and_the_outcome_is_posted_to_the_callback()
        {
            var request = new InstallRequest { WorkflowId = "wf-1", Callback = "workflows/wf-1/install", Data = Printer("ACME", CardAndPin()) };

            var accepted = Cloud<ISecurePrinterSoftwareProvisioning>().Install(request);

            Assert.Equal(HttpStatusCode.Accepted, accepted.Result.HttpStatusCode);
            Assert.Equal("wf-1", accepted.WorkflowId);
            var (callback, response) = Posted<InstallResponse>();
            Assert.Equal("workflows/wf-1/install", callback);
            Assert.Equal(HttpStatusCode.OK, response.Result.HttpStatusCode);
            Assert.Equal(request.Data.Device.Id, response.Data.Device.Id);
            var (operation, details) = Assert.Single(_handler.Calls);
            Assert.Equal("Install", operation);
            Assert.Equal("ACME", details["DeviceMake"]);
            Assert.Equal("127.0.0.1", details["DeviceAddress"]);
            Assert.Equal("secret", details["DevicePassword"]);
            Assert.Equal("on", details["WorkflowCard"]);
            Assert.Equal("Pin", details["CredentialType"]);
        }

        [Fact]
        public void Installs_sent_together_are_all_answered()
        {
            var cloud = Cloud<ISecurePrinterSoftwareProvisioning>();
            System.Threading.Tasks.Parallel.Invoke(
                () => cloud.Install(new InstallRequest { WorkflowId = "wf-8", Callback = "install", Data = Printer("acme", CardAndPin()) }),
                () => cloud.Install(new InstallRequest { WorkflowId = "wf-9", Callback = "install", Data = Printer("acme", CardAndPin()) }));

            Assert.Equal(HttpStatusCode.OK, Posted<InstallResponse>().Response.Result.HttpStatusCode);
            Assert.Equal(HttpStatusCode.OK, Posted<InstallResponse>().Response.Result.HttpStatusCode);
            Assert.Equal(2, _handler.Calls.Count);
        }

        [Fact]
        public void Ping_and_ValidateInstall_answer_at_once_and_post_the_device_checks()
        {
            var cloud = Cloud<ISecurePrinterSoftwareProvisioning>();
            var device = Printer("acme", CardAndPin());

            var ping = cloud.Ping(new PingRequest { WorkflowId = "wf-2", Callback = "ping", Data = new PingData { Id = device.Device.Id, Make = "acme", NetworkAddress = "127.0.0.1" } });
            Assert.Equal(HttpStatusCode.Accepted, ping.Result.HttpStatusCode);
            Assert.Equal(HttpStatusCode.OK, Posted<PingResponse>().Response.Result.HttpStatusCode);

            _handler.Outcome = false;
            var validate = cloud.ValidateInstall(new ValidatedInstallRequest { WorkflowId = "wf-3", Callback = "validate", Data = device });
            Assert.Equal(HttpStatusCode.Accepted, validate.Result.HttpStatusCode);
            var notInstalled = Posted<ValidatedInstallResponse>().Response;
            Assert.Equal("ValidateInstallError", notInstalled.Result.Code);
            Assert.Equal("MX-1", notInstalled.Result.Parameters["DeviceModel"]);

            Assert.Equal(new[] { "CheckPrerequisites", "CheckInstall" }, _handler.Calls.Select(c => c.Operation));
        }

        [Fact]
        public void Device_errors_unknown_makes_and_malformed_commands_come_back_as_failure_codes()
        {
            var cloud = Cloud<ISecurePrinterSoftwareProvisioning>();
            _handler.Throws = new InvalidOperationException("The device is currently locked by a user");

            cloud.Install(new InstallRequest { WorkflowId = "wf-4", Callback = "install", Data = Printer("acme", CardAndPin()) });
            var locked = Posted<InstallResponse>().Response.Result;
            cloud.Uninstall(new UninstallRequest { WorkflowId = "wf-5", Callback = "uninstall", Data = Printer("acme", CardAndPin()) });
            var lockedUninstall = Posted<UninstallResponse>().Response.Result;
            cloud.Install(new InstallRequest { WorkflowId = "wf-6", Callback = "install", Data = Printer("Initech", CardAndPin()) });
            var unknown = Posted<InstallResponse>().Response.Result;
            var malformed = cloud.Install(new InstallRequest { WorkflowId = "wf-7", Callback = "install", Data = Printer("acme", null) });

            Assert.Equal(HttpStatusCode.BadRequest, locked.HttpStatusCode);
            Assert.Equal("DeviceIsLocked", locked.Code);
            Assert.Equal("127.0.0.1", locked.Parameters["NetworkAddress"]);
            Assert.Equal("DeviceIsLockedUninstall", lockedUninstall.Code);
            Assert.Equal("InstallFail", unknown.Code);
            Assert.Equal("GeneralInstallError", malformed.Result.Code);
            Assert.False(string.IsNullOrEmpty(malformed.Result.Parameters["Message"]));
            Assert.Equal(2, _handler.Calls.Count);
        }

        [Fact]
        public void A_settings_change_notification_from_the_cloud_reaches_the_settings_observer_for_this_customer()
        {
            Cloud<ISecureSettingsChangeWatcherServiceHost>().NotifySettingsChanged();

            Assert.Equal(_identity.CustomerId, _settings.Next(nameof(ISppSettingsService.NotifySettingsChanged))[0]);
        }
    }
}
