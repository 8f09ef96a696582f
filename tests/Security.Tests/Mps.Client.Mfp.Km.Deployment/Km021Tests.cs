using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Resources;
using System.Threading.Tasks;
using Autofac;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AppRequests;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Types;
using Evritro.Rest;
using mps.client.mfp.deployment.common.Implementation;
using mps.client.mfp.deployment.common.Interface;
using Mps.Client.Mfp.Km.Commons.Implementation;
using Mps.Client.Mfp.Km.Commons.Interface;
using Mps.Client.Mfp.Km.Deployment.Interface;
using Mps.Client.Mfp.Km.OpenApiService.Interface;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Security.Tests.KmAuth;
using Security.Tests.SecureJobIndexerProxy;
using Xunit;

namespace Security.Tests.KmDeployment
{
    /// <summary>The OpenAPI device manager; provisioning only refreshes its app cache after an install.</summary>
    internal sealed class NoKmDeviceManager : IKmDeviceManager
    {
        public void UpdateCachedApplicationList(IKmDevice device) { }
        public AuthenticateUserWithBrowserRequest SetupUnlock(IKmDevice device, AccessToken accessToken, SppCredentials credentials, Guid assetId) => throw new NotSupportedException();
        public bool Unlock(IKmDevice device, AuthenticateUserWithBrowserRequest authUserWithBrowserRequest, AccessToken accessToken, Guid assetId) => throw new NotSupportedException();
        public bool Unlock(IKmDevice device, AccessToken accessToken, SppCredentials credentials, Guid assetId) => throw new NotSupportedException();
        public bool NavigateToMenu(IKmDevice device, string engineSessionId, Guid assetId) => throw new NotSupportedException();
        public bool Lock(IKmDevice device, Guid assetId) => throw new NotSupportedException();
        public Task<bool> Unlock(IKmDevice device, AccessToken accessToken, SppCredentials credentials, Evritro.Mfp.Services.Lib.Session.Interfaces.ISession session) => throw new NotSupportedException();
        public Task<bool> Lock(IKmDevice device, Guid assetId, bool preserveSession) => throw new NotSupportedException();
        public bool IsScanSupported(IKmDevice device) => throw new NotSupportedException();
        public FunctionVersion GetScanCapabilitiesFromDevice(IKmDevice device) => throw new NotSupportedException();
        public Task<bool> StartScanning(Evritro.Mfp.Services.Lib.Session.Interfaces.ISession session, string engineSessionId, global::Mps.Client.Mfp.Service.Commons.Scan.Implementation.ScanConfiguration scanConfiguration, IKmDevice device, Guid assetId) => throw new NotSupportedException();
    }

    /// <summary>
    /// The older KM provisioning (021's module and setup handler on 085's commons), against a
    /// device port where nothing answers.
    /// </summary>
    public class Km021Tests
    {
        private static IContainer Container()
        {
            var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var closedPort = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            var builder = new ContainerBuilder();
            builder.RegisterModule<global::Mps.Client.Mfp.Km.Deployment.KmDeploymentAutofacModule>();
            builder.RegisterModule<global::Mps.Client.Mfp.Km.OpenApiService.KmOpenApiServiceAutofacModule>();
            builder.RegisterType<DeviceConfigurator>().As<IDeviceConfigurator>();
            builder.RegisterType<PullPrintProvisioningOptionsProvider>().As<IPullPrintProvisioningOptionsProvider>();
            builder.RegisterType<global::Mps.Client.Mfp.Service.Commons.Utilities.Implementation.HostIpAddressResolver>().As<IHostIpAddressResolver>();
            builder.RegisterType<global::Mps.Client.Mfp.Service.Commons.Utilities.Implementation.DnsHelper>().As<IDnsHelper>();
            builder.RegisterType<NoKmDeviceManager>().As<IKmDeviceManager>();
            builder.RegisterInstance(new TestLogProvider()).As<ILogProvider>();
            builder.RegisterInstance<Func<string, ILoggerConfig>>(_ => new TempLogConfig());
            builder.RegisterInstance(new KmSiteEnvironment()).AsImplementedInterfaces();
            builder.RegisterInstance(new KmCommonsSettings { RemoteDevicePort = closedPort }).As<IKmEnvironment>();
            return builder.Build();
        }

        private static string Text(Type inAssembly, string baseName, string key) =>
            new ResourceManager(baseName, inAssembly.Assembly).GetString(key);

        private static string DeploymentText(string key) =>
            Text(typeof(global::Mps.Client.Mfp.Km.Deployment.KmDeploymentAutofacModule), "Mps.Client.Mfp.Km.Deployment.App_GlobalResources.GlobalResource", key);

        private static Dictionary<string, string> Details(string password) => new Dictionary<string, string>
        {
            ["DeviceAddress"] = "127.0.0.1",
            ["DeviceId"] = Guid.NewGuid().ToString(),
            ["DevicePassword"] = password,
            ["PullPrintAppUri"] = "http://127.0.0.1:9"
        };

        [Fact]
        public void Install_on_a_device_that_does_not_answer_reports_a_communication_failure()
        {
            using (var container = Container())
            {
                var provider = container.Resolve<IEnumerable<IVendorSpecificSetupProvider>>().Single();
                Assert.True(provider.SupportsVendor("DradeVio"));

                provider.GetVendorSpecificHandler().Install(Details("admin"), out InstallResult installed);

                Assert.False(installed.IsInstalled);
                Assert.Equal(DeploymentText("ERROR_COMMUNICATION_FAILURE"), installed.Error);
            }
        }

        [Fact]
        public void Uninstall_needs_a_password_and_then_a_device_that_answers()
        {
            using (var container = Container())
            {
                var handler = container.Resolve<IVendorSpecificSetupProvider>().GetVendorSpecificHandler();

                handler.Uninstall(Details(""), out UninstallResult withoutPassword);
                Assert.False(withoutPassword.IsUninstalled);
                Assert.Equal(DeploymentText("ERROR_NO_PASSWORD1"), withoutPassword.Error);

                handler.Uninstall(Details("admin"), out UninstallResult unanswered);
                Assert.False(unanswered.IsUninstalled);
                Assert.Equal(DeploymentText("ERROR_COMMUNICATION_FAILURE"), unanswered.Error);
            }
        }

        [Fact]
        public void Secure_pull_print_registers_as_a_general_browser_app_and_needs_the_solution_key_from_version_3_5()
        {
            using (var container = Container())
            {
                var device = container.Resolve<IKmDevice>();
                device.IpAddress = "127.0.0.1";
                device.Password = "admin";
                var provisioner = container.Resolve<Func<IKmDevice, IKmProvisioner>>()(device);
                provisioner.Initialized = true;
                var assetId = Guid.NewGuid();

                // The registration reaches the device, whose admin login is refused.
                var refused = provisioner.InstallSecurePullPrint(assetId);
                Assert.False(refused.Success);
                Assert.Equal(Text(typeof(DeviceConfigurator), "Mps.Client.Mfp.Km.Commons.App_GlobalResources.GlobalResource", "ERROR_UNABLE_TO_ADMIN_LOGIN"), refused.Message);

                var appConfig = provisioner.DeviceConfigurator.PullPrintOptionsProvider.PullPrintProvisioningOptions.AppConfig;
                appConfig.FunctionVersionMajor = 3;
                appConfig.FunctionVersionMinor = 5;
                provisioner.DeviceConfigurator.OptionsProvider.AuthBrowserProvisioningOptions.AppConfig.SolutionKeyFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".dat");

                var noKey = provisioner.InstallSecurePullPrint(assetId);
                Assert.False(noKey.Success);
                Assert.Equal(DeploymentText("ERROR_COULD_NOT_CREATE_PPBI"), noKey.Message);
            }
        }
    }
}
