using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Autofac;
using ElteLix.Mps.Client.Mfp.Hp.Deployment;
using ElteLix.Mps.Client.Mfp.Interfaces;
using mps.client.mfp.deployment.common.Implementation;
using mps.client.mfp.deployment.common.Interface;
using Mps.Client.Mfp.Canon.Deployment;
using Mps.Client.Mfp.Deployment;
using Mps.Client.Mfp.Service.Commons;
using Mps.Client.Mfp.Solvimex.Deployment;
using Security.Tests.RicohDeployment;
using Security.Tests.SecureJobIndexerProxy;
using Security.Tests.SignalRHost;
using Security.Tests.WebHost;
using Xunit;

namespace Security.Tests.Deployment
{
    /// <summary>
    /// MfpDeployment.svc with the vendors' own deployment modules (HP, Solvimex, Canon) and the
    /// commons module, opened as the start opens it and called over WCF on 127.0.0.1; no printer
    /// answers at the devices' addresses.
    /// </summary>
    public class VendorDeploymentTests : IDisposable
    {
        private readonly IContainer _container;
        private readonly ChannelFactory<IMfpDeployment> _factory;
        private readonly IMfpDeployment _service;

        public VendorDeploymentTests()
        {
            var builder = DeploymentHost.Builder(out var address);
            builder.RegisterModule<CommonsAutofacModule>();
            builder.RegisterModule<HpDeploymentAutofacModule>();
            builder.RegisterModule<SolvimexDeploymentAutofacModule>();
            builder.RegisterModule<CanonDeploymentAutofacModule>();
            var settings = new SiteSettings();
            settings["DeploymentServiceAddress"] = address;
            settings["BaseUrl"] = "http://127.0.0.1:9/";
            settings.RegisterIn(builder);
            builder.RegisterInstance(new FixedCustomerIdProvider(Guid.NewGuid())).As<ICustomerIdProvider>();
            builder.RegisterInstance(new ProgressRecorder()).As<IGlobalSettingsClient>();
            builder.RegisterInstance(new Fake<ILocalEnvironmentAgent>().Object).As<ILocalEnvironmentAgent>();
            builder.RegisterInstance(new SiteLog()).As<Mps.Client.Mfp.Service.Commons.Interfaces.ILogProviderStandIn>();
            _container = builder.Build();
            DeploymentHost.StartServiceHosts(_container);
            _factory = new ChannelFactory<IMfpDeployment>(new BasicHttpBinding(), new EndpointAddress(address));
            _service = _factory.CreateChannel();
        }

        public void Dispose()
        {
            _factory.Abort();
            _container.Dispose();
        }

        private static Dictionary<string, string> Device(string make, string address = "127.0.0.1:9") => new Dictionary<string, string>
        {
            ["DeviceMake"] = make, ["DeviceAddress"] = address, ["DeviceId"] = Guid.NewGuid().ToString(), ["DeviceUsername"] = "admin", ["DevicePassword"] = "secret"
        };

        [Fact]
        public void Device_checks_are_answered_by_the_HP_and_Solvimex_handlers()
        {
            var hp = _service.PreRequisites(Device("Hewlett-Packard"), out CheckPrerequisitesResult hpCheck);
            var solvimex = _service.IsInstalled(Device("Solvimex"), out CheckInstallResult solvimexCheck);

            Assert.False(hp.Value);
            Assert.Equal("[127.0.0.1:9] Error Checking password", hpCheck.Error);
            Assert.False(solvimex.Value);
            Assert.Equal("SolvimexDeviceSetupHandler.CheckInstall method not implemented", solvimexCheck.Error);
        }

        [Fact]
        public void A_Canon_install_is_handed_to_the_Canon_deployment()
        {
            try
            {
                var install = _service.Install(Device("Canon", "http://127.0.0.1:9/"), out InstallResult result);

                // No browser drives a printer here: the deployment's own browser start fails.
                Assert.False(install.Success);
                Assert.DoesNotContain("No setup provider", result.Error);
                var log = ((TestLogger)_container.Resolve<ILogProvider>().Deployment).Lines;
                Assert.Contains("[CanonDeviceSetupHandler.Install] called", log);
                Assert.Contains(log, l => l.StartsWith("ERROR Exception caught in [CanonDeviceSetupHandler.Install]") && l.EndsWith(result.Error));
            }
            finally
            {
                // The deployment leaves the chromedriver it started when the browser can't start: end this process's own.
                foreach (var driver in Process.GetProcessesByName("chromedriver").Where(p => File.Exists($"/proc/{p.Id}/stat")
                    && File.ReadAllText($"/proc/{p.Id}/stat").Split(' ')[3] == Process.GetCurrentProcess().Id.ToString()))
                {
                    driver.Kill();
                }
            }
        }
    }
}
