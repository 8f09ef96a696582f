using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using ElteLix.Mps.Client.Mfp.Interfaces;
using mps.client.mfp.deployment.common.Implementation;
using mps.client.mfp.deployment.common.Interface;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Security.Tests.KmAuth;
using Security.Tests.SecureJobIndexerProxy;
using Xunit;

namespace Security.Tests.KmDeployment
{
    internal sealed class KmSiteEnvironment : IDeploymentEnvironment, IWebServiceEnvironment
    {
        public string DeploymentServiceAddress => "http://127.0.0.1:9/";
        public string ChromeDriverPath => null;
        public string BaseUrl => "http://127.0.0.1:9/";
        public string BrandingSkin => "";
    }

    internal sealed class NoGlobalSettings : IGlobalSettingsClient
    {
        public Dictionary<string, Dictionary<string, List<string>>> GetDeviceCredentials(Guid customerId, Guid assetId, string manufacturer) => throw new NotSupportedException();
        public void SetPreferredDeviceCredential(Guid customerId, Guid assetId, string passwordId) => throw new NotSupportedException();
    }

    /// <summary>
    /// KM provisioning (061's module and setup handler) against a device address where nothing
    /// answers.
    /// </summary>
    public class KmDeviceSetupTests
    {
        [Fact]
        public void Install_on_a_device_that_does_not_answer_reports_a_communication_failure()
        {
            var builder = new ContainerBuilder();
            builder.RegisterModule<ElteLix.Mps.Client.Mfp.Km.Deployment.KmDeploymentAutofacModule>();
            builder.RegisterInstance(new TestLogProvider()).As<ILogProvider>();
            builder.RegisterInstance(new KmSiteEnvironment()).AsImplementedInterfaces();
            builder.RegisterInstance(new KmSettings()).As<ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Interface.IKmEnvironment>();
            builder.RegisterType<NoGlobalSettings>().As<IGlobalSettingsClient>();
            builder.RegisterInstance(new FixedCustomerIdProvider(Guid.NewGuid())).As<ICustomerIdProvider>();

            using (var container = builder.Build())
            {
                var provider = container.Resolve<IEnumerable<IVendorSpecificSetupProvider>>().Single();
                Assert.True(provider.SupportsVendor("DradeVio"));
                Assert.False(provider.SupportsVendor("ricoh"));

                var details = new Dictionary<string, string>
                {
                    ["DeviceAddress"] = "127.0.0.1",
                    ["DeviceId"] = Guid.NewGuid().ToString(),
                    ["DevicePassword"] = "admin",
                    ["PullPrintAppUri"] = "http://127.0.0.1:9"
                };
                provider.GetVendorSpecificHandler().Install(details, out InstallResult installed);

                Assert.False(installed.IsInstalled);
                Assert.Equal(ElteLix.Mps.Client.Mfp.Km.Deployment.App_GlobalResources.GlobalResource.ERROR_COMMUNICATION_FAILURE, installed.Error);
            }
        }
    }
}
