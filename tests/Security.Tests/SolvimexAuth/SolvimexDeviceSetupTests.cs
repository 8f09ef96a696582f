using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using ElteLix.Mps.Client.Mfp.Interfaces;
using mps.client.mfp.deployment.common.Implementation;
using mps.client.mfp.deployment.common.Interface;
using Mps.Client.Mfp.Solvimex.Deployment;
using Security.Tests.RicohDeployment;
using Security.Tests.SecureJobIndexerProxy;
using Xunit;

namespace Security.Tests.SolvimexAuth
{
    /// <summary>
    /// Solvimex provisioning (012's module and handler) when the device refuses or cannot check the
    /// administrator account, and when the setup details lack the device id.
    /// </summary>
    public class SolvimexDeviceSetupTests
    {
        [Fact]
        public void Install_and_uninstall_fail_without_a_valid_admin_account_and_report_missing_details()
        {
            var builder = new ContainerBuilder();
            builder.RegisterModule<SolvimexDeploymentAutofacModule>();
            builder.RegisterInstance(new TestLogProvider()).As<ILogProvider>();
            builder.RegisterInstance(new DeploymentEnvironment()).AsImplementedInterfaces();
            builder.RegisterInstance(new ProgressRecorder()).As<IGlobalSettingsClient>();
            builder.RegisterInstance(new FixedCustomerIdProvider(Guid.NewGuid())).As<ICustomerIdProvider>();

            using (var container = builder.Build())
            {
                var provider = container.Resolve<IEnumerable<IVendorSpecificSetupProvider>>().Single();
                Assert.True(provider.SupportsVendor("Solvimex"));
                Assert.False(provider.SupportsVendor("ricoh"));

                // Nothing answers on the device's admin port at this address.
                var details = new Dictionary<string, string>
                {
                    ["DeviceAddress"] = "127.0.0.1",
                    ["DeviceId"] = Guid.NewGuid().ToString(),
                    ["DeviceUsername"] = "admin",
                    ["DevicePassword"] = "secret",
                    ["PullPrintAppUri"] = "http://127.0.0.1:9/"
                };
                provider.GetVendorSpecificHandler().Install(details, out InstallResult installed);
                Assert.False(installed.IsInstalled);
                Assert.Equal("Invalid Admin Credentials", installed.Error);

                provider.GetVendorSpecificHandler().Uninstall(details, out UninstallResult uninstalled);
                Assert.False(uninstalled.IsUninstalled);
                Assert.Equal("Invalid admin credentials", uninstalled.Error);

                details.Remove("DeviceId");
                provider.GetVendorSpecificHandler().Install(details, out installed);
                Assert.False(installed.IsInstalled);
                Assert.Contains("not present in the dictionary", installed.Error);
            }
        }
    }
}
