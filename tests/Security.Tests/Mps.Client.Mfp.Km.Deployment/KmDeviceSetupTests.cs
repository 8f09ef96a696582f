using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Autofac;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using ElteLix.Mps.Client.Mfp.Interfaces;
using mps.client.mfp.deployment.common.Implementation;
using mps.client.mfp.deployment.common.Interface;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Security.Tests.KmAuth;
using Security.Tests.KmOpenApi;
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

        [Fact]
        public void Install_takes_the_setup_function_version_from_the_device_description_and_goes_on_to_log_in_to_the_device()
        {
            var port = Km.FreePort();
            var settings = Km.SiteSettings(("remoteDevicePort", port.ToString()), ("useSsl", "false"), ("serverTimeOut", "5"));
            // The started OpenApiServiceManager points the SDK's client at the devices' port before any install.
            SDKServicePointManager.Client.Port = settings.RemoteDevicePort;
            var builder = new ContainerBuilder();
            builder.RegisterModule<ElteLix.Mps.Client.Mfp.Km.Deployment.KmDeploymentAutofacModule>();
            builder.RegisterInstance(new TestLogProvider()).As<ILogProvider>();
            builder.RegisterInstance(settings).As<IDeploymentEnvironment>().As<IWebServiceEnvironment>().As<ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Interface.IKmEnvironment>();
            builder.RegisterInstance(new TestConfigurationReader(null)).As<IConfigurationReader>();
            builder.RegisterType<NoGlobalSettings>().As<IGlobalSettingsClient>();
            builder.RegisterInstance(new FixedCustomerIdProvider(Guid.NewGuid())).As<ICustomerIdProvider>();

            var seen = new ConcurrentQueue<string>();
            using (var container = builder.Build())
            using (var device = new HttpListener())
            {
                device.Prefixes.Add("http://127.0.0.1:" + port + "/");
                device.Start();
                // The device tells its functions and records the setup requests it gets (and refuses them).
                var played = Task.Run(() =>
                {
                    for (HttpListenerContext context; (context = Next(device)) != null; context.Response.Close())
                    {
                        var body = new StreamReader(context.Request.InputStream).ReadToEnd();
                        var request = Regex.Match(body, "<(?:\\w+:)?(AppReq\\w+)");
                        seen.Enqueue(request.Success ? request.Groups[1].Value : context.Request.Url.AbsolutePath);
                        context.Response.StatusCode = context.Request.Url.AbsolutePath == "/OpenAPI/DeviceDescription" ? 200 : 500;
                        var answer = Encoding.UTF8.GetBytes(context.Response.StatusCode == 200 ? Description : "");
                        context.Response.OutputStream.Write(answer, 0, answer.Length);
                    }
                });

                var details = new Dictionary<string, string> { ["DeviceMake"] = "DradeVio", ["DeviceAddress"] = "127.0.0.1", ["DeviceId"] = Guid.NewGuid().ToString(), ["DevicePassword"] = "admin" };
                container.Resolve<IEnumerable<IVendorSpecificSetupProvider>>().Single().GetVendorSpecificHandler().Install(details, out InstallResult installed);

                Assert.Equal(new[] { "/OpenAPI/DeviceDescription", "AppReqExtLogin" }, seen.Take(2));
                Assert.False(installed.IsInstalled);
                device.Stop();
                played.Wait(5000);
            }
        }

        private static HttpListenerContext Next(HttpListener device)
        {
            // A listener stopped between two requests: Mono throws InvalidOperationException.
            try { return device.GetContext(); } catch (HttpListenerException) { return null; } catch (ObjectDisposedException) { return null; } catch (InvalidOperationException) { return null; }
        }

        /// <summary>A device description as the device answers it: setup 5.1, authentication and pull print with browser.</summary>
        private const string Description =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><DeviceDescription>"
            + "<Configuration><DeviceConfiguration><ProductName>Test MFP 451</ProductName></DeviceConfiguration><OpenApiConfiguration><PortNo>50003</PortNo><Ssl>true</Ssl></OpenApiConfiguration></Configuration>"
            + "<External><FunctionInfoList><ArraySize>3</ArraySize>"
            + "<FunctionInfo><FunctionName>Setup</FunctionName><FunctionVersion><Major>5</Major><Minor>1</Minor></FunctionVersion><Type>10</Type></FunctionInfo>"
            + "<FunctionInfo><FunctionName>Authentication with Browser</FunctionName><FunctionVersion><Major>5</Major><Minor>1</Minor></FunctionVersion><Type>7</Type></FunctionInfo>"
            + "<FunctionInfo><FunctionName>PullPrint with Browser</FunctionName><FunctionVersion><Major>4</Major><Minor>1</Minor></FunctionVersion><Type>22</Type></FunctionInfo>"
            + "</FunctionInfoList></External></DeviceDescription>";
    }
}
