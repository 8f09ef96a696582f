using System;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Autofac;
using ElteLix.Mps.Client.Mfp.AssetTokenValidator.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Xerox.ConvAuth;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Xerox.Utils;
using Mps.Client.Mfp.Xerox.Utils.Interface;
using Security.Tests.Deployment;
using Security.Tests.XeroxDeployment;
using Xunit;

namespace Security.Tests.XeroxConvAuth
{
    /// <summary>
    /// The convenience authentication host, opened over WCF on 127.0.0.1 by its own initializer and
    /// module: the device calls it on the path the deployment set, which carries the device's secure
    /// asset token as hex; while the tenant requires attestation, the token is checked.
    /// </summary>
    public class ConvAuthTests
    {
        // 12 bytes: the token's Base64 in the path has no padding.
        private const string DeviceToken = "device-token";

        private static int Post(string url)
        {
            using (var web = new WebClient())
            {
                web.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                web.Headers["SOAPAction"] = "\"http://www.xerox.com/webservices/office/smart_auth/1/GetInterfaceVersion\"";
                try
                {
                    var answer = web.UploadString(url, "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" +
                        "<GetInterfaceVersion xmlns=\"http://www.xerox.com/webservices/office/smart_auth/1\"><GetInterfaceVersionRequest /></GetInterfaceVersion></s:Body></s:Envelope>");
                    Assert.Contains("MajorVersion>1<", answer);
                    return 200;
                }
                catch (WebException ex) when (ex.Response is HttpWebResponse response)
                {
                    return (int)response.StatusCode;
                }
            }
        }

        [Fact]
        public void A_call_on_the_devices_path_is_answered_and_one_on_a_forged_path_is_refused()
        {
            var hexToken = BitConverter.ToString(Encoding.UTF8.GetBytes(DeviceToken)).Replace("-", "");
            for (var attempt = 1; ; attempt++)
            {
                var address = "http://127.0.0.1:" + DeploymentHost.FreePort() + "/xerox/convauth";
                var builder = new ContainerBuilder();
                builder.RegisterModule<ConvAuthAutofacModule>();
                builder.RegisterInstance(new TestLogProvider()).As<ILogProvider>();
                builder.RegisterInstance(Fake<IXeroxEnvironment>.Create());
                builder.RegisterInstance(Fake<IXeroxSetting>.Create((m, a) => m.Name == "get_ConvAuthServiceAddress" ? address : null));
                builder.RegisterInstance(Fake<IGlobalErrorHandler>.Create());
                builder.RegisterInstance(Fake<IAttestationTokenValidationSettings>.Create((m, a) =>
                    m.Name == nameof(IAttestationTokenValidationSettings.CheckIsAssetTokenValidationRequiredAsync) ? Task.FromResult(true) : (object)AttestationTokenValidationRequirement.DetermineAtRuntime));
                builder.RegisterInstance(Fake<IAssetTokenValidator>.Create((m, a) =>
                    (string)a[0] == DeviceToken ? null : throw new UnauthorizedAccessException("not the device's token")));
                DeploymentHost.RegisterServiceHosts(builder, typeof(ConvAuthServiceHostInitializer).Assembly);

                using (var container = builder.Build())
                {
                    var initializer = container.Resolve<IServiceHostInitializer>();
                    try
                    {
                        initializer.Initialize();
                    }
                    catch (Exception) when (attempt < 5)
                    {
                        // The free port was taken meanwhile: another one.
                        continue;
                    }
                    try
                    {
                        var devicePath = address + "?" + ConvAuthQueryParams.CreateString(Guid.NewGuid().ToString(), hexToken, "card", 443);

                        Assert.Equal(200, Post(devicePath));
                        Assert.Equal(500, Post(address + "?a=not-a-token"));
                        Assert.Equal(500, Post(address));
                        return;
                    }
                    finally
                    {
                        initializer.Dispose();
                    }
                }
            }
        }
    }
}
