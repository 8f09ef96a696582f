using System;
using System.IO;
using System.Linq;
using System.Threading;
using Autofac;
using ElteLix.Mps.Client.Mfp.Interfaces;
using mps.client.mfp.deployment.common.Implementation;
using mps.client.mfp.deployment.common.Interface;
using Mps.Client.Mfp.SecureJobIndexerProxy;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Xunit;

namespace Security.Tests.SecureJobIndexerProxy
{
    public class CustomerKeyGateTests
    {
        [Fact]
        public void Without_a_key_file_the_site_has_no_registration()
        {
            var appData = Path.Combine(Path.GetTempPath(), "sjip-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(appData);
            try
            {
                var log = new TestLogProvider();
                var secrets = new CustomerSecrets();
                var builder = new ContainerBuilder();
                builder.RegisterModule<SecureJobIndexerProxyAutofacModule>();
                builder.RegisterInstance(log).As<ILogProvider>();
                builder.RegisterInstance(new TestConfigurationReader(appData)).As<IConfigurationReader>();
                builder.RegisterInstance(secrets).As<ICustomerSecrets>();

                using (var container = builder.Build())
                using (var cancel = new CancellationTokenSource(TimeSpan.FromMilliseconds(500)))
                {
                    var provider = container.Resolve<ICustomerKeyProvider>();
                    provider.LoadRegistration(cancel.Token);

                    Assert.Null(provider.Registration);
                    Assert.Null(secrets.CustomerId);
                    Assert.Null(secrets.PrivateRsaKey);
                    Assert.Contains(log.RuntimeLog.Lines, l => l.Contains("Keyfile does not exist."));
                    Assert.DoesNotContain(log.RuntimeLog.Lines, l => l.Contains("successfully loaded registration"));
                }
            }
            finally
            {
                Directory.Delete(appData, true);
            }
        }
    }
}
