using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Autofac;
using mps.client.mfp.deployment.common.Implementation;
using Mps.Client.Mfp.Deployment;
using Xunit;

namespace Security.Tests.Deployment
{
    /// <summary>
    /// MfpDeployment.svc opened by its service host initializer as the start opens it, called over
    /// WCF on 127.0.0.1.
    /// </summary>
    public class MfpDeploymentServiceTests : IDisposable
    {
        private readonly TestSetupHandler _acme = new TestSetupHandler();
        private readonly TestSetupHandler _globex = new TestSetupHandler();
        private readonly IContainer _container;
        private readonly ChannelFactory<IMfpDeployment> _factory;
        private readonly IMfpDeployment _service;

        public MfpDeploymentServiceTests()
        {
            var builder = DeploymentHost.Builder(out var address,
                new TestSetupProvider("acme", _acme), new TestSetupProvider("globex", _globex), new TestSetupProvider("initrode", new InstallOnlySetupHandler()));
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

        private static Dictionary<string, string> Device(string make) => new Dictionary<string, string> { { "DeviceMake", make }, { "DeviceAddress", "127.0.0.1" } };

        [Fact]
        public void Each_request_reaches_the_handler_of_the_provider_that_supports_the_device_make()
        {
            _acme.Outcome = false;
            _acme.Error = "SSL enabled is required";

            var installed = _service.IsInstalled(Device("Globex"), out CheckInstallResult checkInstall);
            var prerequisites = _service.PreRequisites(Device("ACME"), out CheckPrerequisitesResult checkPrerequisites);
            var install = _service.Install(Device("globex"), out InstallResult installResult);

            Assert.True(installed.Value);
            Assert.True(checkInstall.IsInstalled);
            Assert.False(prerequisites.Value);
            Assert.Equal("SSL enabled is required", checkPrerequisites.Error);
            Assert.True(install.Success);
            Assert.Equal(new[] { "CheckInstall", "Install" }, _globex.Calls.Select(c => c.Operation));
            Assert.Equal("127.0.0.1", _globex.Calls.First().Details["DeviceAddress"]);
            Assert.Equal("CheckPrerequisites", Assert.Single(_acme.Calls).Operation);
        }

        [Fact]
        public void An_unknown_make_a_failing_handler_and_a_handler_without_checks_come_back_as_failures_with_the_reason()
        {
            _acme.Throws = new InvalidOperationException("Device is currently locked");

            var unknown = _service.Install(Device("Initech"), out InstallResult unknownResult);
            var failing = _service.Uninstall(Device("acme"), out UninstallResult failingResult);
            var noChecks = _service.IsInstalled(Device("initrode"), out CheckInstallResult noChecksResult);

            Assert.False(unknown.Success);
            Assert.False(unknownResult.IsInstalled);
            Assert.Contains("'Initech'", unknownResult.Error);
            Assert.False(failing.Success);
            Assert.Equal("Device is currently locked", failingResult.Error);
            Assert.False(noChecks.Value);
            Assert.Contains("no device checks", noChecksResult.Error);
            // The host keeps serving after the failures.
            Assert.True(_service.Uninstall(Device("globex"), out UninstallResult after).Success && after.IsUninstalled);
        }
    }
}
