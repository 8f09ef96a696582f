using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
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
        public string BaseUrl => "http://127.0.0.1:9/";
        public string BrandingSkin => "";
        public bool DisableNonExistUser => false;
        public bool? RicohForceLogoutIfUserBalanceInsufficient => null;
    }

    /// <summary>
    /// Ricoh provisioning (the deployment assembly's module, 041's handler) when the bundled Java
    /// installer cannot run or the setup details are malformed.
    /// </summary>
    public class RicohDeviceSetupTests
    {
        [Fact]
        public void Install_and_uninstall_report_an_error_when_the_installer_cannot_run_or_the_details_are_malformed()
        {
            var progress = new ProgressRecorder();
            var builder = new ContainerBuilder();
            builder.RegisterModule<ElteLix.Mps.Client.Mfp.Ricoh.Deployment.RicohDeploymentAutofacModule>();
            builder.RegisterInstance(new TestLogProvider()).As<ILogProvider>();
            builder.RegisterInstance(new DeploymentEnvironment()).AsImplementedInterfaces();
            builder.RegisterInstance(progress).As<ISppDeploymentService>();
            builder.RegisterType<SiteKeyProvider>().As<ICustomerKeyProvider>();
            builder.RegisterInstance(new FixedCustomerIdProvider(Guid.NewGuid())).As<ICustomerIdProvider>();

            using (var container = builder.Build())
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
