using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Autofac;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using mps.client.mfp.deployment.common.Implementation;
using mps.client.mfp.deployment.common.Interface;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Security.Tests.RicohAuth;
using Security.Tests.SecureJobIndexerProxy;
using Xunit;

namespace Security.Tests.RicohDeployment
{
    internal sealed class ProgressRecorder : ISppDeploymentService
    {
        public ConcurrentQueue<string> Progress { get; } = new ConcurrentQueue<string>();

        public void SecurePrinterLogExecutionProgress(string workflowId, ExecutionProgress progress) => Progress.Enqueue(workflowId + ":" + progress.Code);
        public void SecurePrinterProvisioningInstalledResponse(InstallResponse response) => throw new NotSupportedException();
        public void SecurePrinterProvisioningPingResponse(PingResponse response) => throw new NotSupportedException();
        public void SecurePrinterProvisioningResponse<T>(string callbackUriFragment, T response) => throw new NotSupportedException();
        public void SecurePrinterProvisioningUninstalledResponse(UninstallResponse response) => throw new NotSupportedException();
        public void SecurePrinterProvisioningValidatedInstallResponse(ValidatedInstallResponse response) => throw new NotSupportedException();
        public PrinterCredentialsResponse GetPrinterCredentials(Guid customerId, Guid assetId, string manufacturer) => throw new NotSupportedException();
        public string GetThemeName(Guid customerId) => throw new NotSupportedException();
        public Dictionary<string, Dictionary<string, List<string>>> GetDeviceCredentials(Guid customerId, Guid assetId, string manufacturer) => throw new NotSupportedException();
        public void SetPreferredDeviceCredential(Guid customerId, Guid assetId, string passwordId) => throw new NotSupportedException();
    }

    internal sealed class DeploymentEnvironment : IDeploymentEnvironment, IWebServiceEnvironment, IRicohEnvironment
    {
        public string DeploymentServiceAddress => "http://127.0.0.1:9/";
        public string ChromeDriverPath => null;
        public string BaseUrl => "http://127.0.0.1:9/";
        public string BrandingSkin => "";
        public bool DisableNonExistUser => false;
        public bool? RicohForceLogoutIfUserBalanceInsufficient => null;
    }

    /// <summary>
    /// Ricoh provisioning (the deployment assembly's module, 041's handler): the bundled Java installer
    /// it runs for each step, and what it reports when the installer cannot run or the setup details
    /// are malformed.
    /// </summary>
    public class RicohDeviceSetupTests
    {
        private static IContainer Site(ProgressRecorder progress)
        {
            var builder = new ContainerBuilder();
            builder.RegisterModule<ElteLix.Mps.Client.Mfp.Ricoh.Deployment.RicohDeploymentAutofacModule>();
            builder.RegisterInstance(new TestLogProvider()).As<ILogProvider>();
            builder.RegisterInstance(new DeploymentEnvironment()).AsImplementedInterfaces();
            builder.RegisterInstance(progress).As<ISppDeploymentService>();
            builder.RegisterType<SiteKeyProvider>().As<ICustomerKeyProvider>();
            builder.RegisterInstance(new FixedCustomerIdProvider(Guid.NewGuid())).As<ICustomerIdProvider>();
            return builder.Build();
        }

        [Fact]
        public void Install_and_uninstall_run_the_bundled_installer_and_read_its_exit_code()
        {
            // The installer as the site ships it beside the program (smartsdk-installer/jre/bin/java.exe), here a script
            // that keeps its arguments and exits with the code the test sets.
            var folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "smartsdk-installer");
            var java = Path.Combine(folder, "jre", "bin", "java.exe");
            Directory.CreateDirectory(Path.GetDirectoryName(java));
            Directory.CreateDirectory(ElteLix.Mps.Client.Mfp.Common.Implementation.AppDataLocator.GetFile(ElteLix.Mps.Client.Mfp.Constants.Vendor.Default, "Certificates"));
            File.WriteAllText(java, "#!/bin/sh\necho \"$@\" >> calls.txt\nexit $(cat exit-code)\n");
            Process.Start("chmod", "+x \"" + java + "\"").WaitForExit();
            var progress = new ProgressRecorder();
            var details = new Dictionary<string, string>
            {
                ["DeviceAddress"] = "127.0.0.1", ["DeviceId"] = "d-1", ["WorkflowId"] = "wf-1", ["DeviceUsername"] = "admin", ["DevicePassword"] = "secret",
                ["WorkflowCard"] = "on", ["PullPrintAppUri"] = "http://127.0.0.1:9"
            };
            try
            {
                using (var container = Site(progress))
                {
                    var provider = container.Resolve<IEnumerable<IVendorSpecificSetupProvider>>().Single();
                    File.WriteAllText(Path.Combine(folder, "exit-code"), "0");
                    provider.GetVendorSpecificHandler().Install(details, out InstallResult installed);
                    File.WriteAllText(Path.Combine(folder, "exit-code"), "2");
                    provider.GetVendorSpecificHandler().Uninstall(details, out UninstallResult uninstalled);

                    Assert.True(installed.IsInstalled);
                    Assert.Equal(new[] { "wf-1:RxServletInstallSuccess" }, progress.Progress);
                    Assert.False(uninstalled.IsUninstalled);
                    Assert.Equal("Could not unsecure the device because the credentials are invalid.", uninstalled.Error);
                    Assert.Equal(new[]
                    {
                        "-jar smartsdk-installer.jar install-servlet 127.0.0.1 YWRtaW4=:c2VjcmV0:cmljb2g=",
                        "-jar smartsdk-installer.jar install-apps 127.0.0.1 YWRtaW4=:c2VjcmV0:cmljb2g= CommonClient d-1 http://127.0.0.1:9/ http://127.0.0.1:9/ricoh/ c false",
                        "-jar smartsdk-installer.jar uninstall 127.0.0.1 YWRtaW4=:c2VjcmV0:cmljb2g= CommonClient"
                    }, File.ReadAllLines(Path.Combine(folder, "calls.txt")));
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void Install_and_uninstall_report_an_error_when_the_installer_cannot_run_or_the_details_are_malformed()
        {
            var progress = new ProgressRecorder();
            using (var container = Site(progress))
            {
                var provider = container.Resolve<IEnumerable<IVendorSpecificSetupProvider>>().Single();
                Assert.True(provider.SupportsVendor("RICOH"));
                Assert.False(provider.SupportsVendor("solvimex"));

                var details = new Dictionary<string, string>
                {
                    ["DeviceAddress"] = "127.0.0.1",
                    ["DeviceId"] = Guid.NewGuid().ToString(),
                    ["WorkflowId"] = "wf-1",
                    ["WorkflowCard"] = "on",
                    ["PullPrintAppUri"] = "http://127.0.0.1:9"
                };
                provider.GetVendorSpecificHandler().Install(details, out InstallResult installed);
                Assert.False(installed.IsInstalled);
                Assert.Equal("Error", installed.Error);
                Assert.Empty(progress.Progress);

                provider.GetVendorSpecificHandler().Uninstall(details, out UninstallResult uninstalled);
                Assert.False(uninstalled.IsUninstalled);
                Assert.Equal("Error", uninstalled.Error);

                details["DevicePasswordList"] = "not a list";
                provider.GetVendorSpecificHandler().Install(details, out installed);
                Assert.Equal("Error", installed.Error);
            }
        }
    }
}
