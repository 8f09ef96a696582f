using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using Autofac;
using ElteLix.Mps.Client.Mfp.AssetTokenValidator.Interfaces;
using ElteLix.Mps.Client.Mfp.EWSBrowser.Interface;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging.Abstractions;
using Mps.Client.Mfp.Lexmark.Auth.WebApi;
using Mps.Client.Mfp.Lexmark.Deployment;
using Mps.Client.Mfp.Lexmark.Deployment.Lexmark_GlobalResources;
using Mps.Client.Mfp.SecureJobIndexerProxy.Implementations;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Implementation;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using mps.client.mfp.deployment.common.Implementation;
using mps.client.mfp.deployment.common.Interface;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Security.Tests.RicohAuth;
using Security.Tests.SecureJobIndexerProxy;
using Security.Tests.ServiceCommons;
using Security.Tests.SolvimexAuth;
using Xunit;

namespace Security.Tests.LexmarkAuth
{
    internal sealed class SiteTouchless : ITouchlessEnvironment
    {
        public bool? IsTouchlessPrintEnabled => null;
        public int? TouchlessPrintUIDelaySeconds => null;
    }

    internal sealed class ScanEnvironment : IScanServiceEnvironment
    {
    }

    /// <summary>
    /// A browser on the device's web admin pages: it opens each page over the network and fails
    /// when the device doesn't answer.
    /// </summary>
    internal sealed class NetworkBrowser : IEWSBrowser
    {
        public ConcurrentQueue<string> Fetched { get; } = new ConcurrentQueue<string>();

        public IEWSPage FetchPage(string url)
        {
            Fetched.Enqueue(url);
            using (var client = new WebClient())
            {
                client.DownloadString(url);
            }
            throw new NotSupportedException("no page model for " + url);
        }

        public string GetBrowserCookie(string cookieName, string url) => throw new NotSupportedException();

        public void Close() { }
    }

    /// <summary>
    /// The Lexmark client-state and sign-in API (LexmarkAuthWebApiApp on {BaseUrl}lexmark/) and the Lexmark
    /// device setup through the deployment's provider, handler and EWS provisioner.
    /// </summary>
    public class LexmarkAuthTests
    {
        private static JToken Field(JToken json, string name) => ((JObject)json).GetValue(name, StringComparison.OrdinalIgnoreCase);

        private sealed class CacheControl : ICacheControlEnvironment
        {
            public int SiteServiceCacheExpiryInSeconds => 60;
            public bool ShouldUseSlidingCacheExpiration => false;
        }

        [Fact]
        public void The_client_state_comes_from_the_customers_settings_and_a_bad_asset_id_is_refused()
        {
            var settings = new JObject { ["authenticationMethod"] = "PassCode", ["pinCodeEnabled"] = true, ["authToHome"] = true, ["touchlessPrintEnabled"] = true, ["touchlessPrintUIDelaySeconds"] = 9 };
            using (var imfp = new LoopbackServer((request, body) => request.Url.AbsolutePath == "/settings" ? (200, settings.ToString()) : (404, "")))
            using (var site = new WebAppSite(builder =>
            {
                WebAppSite.DataService(builder, imfp.BaseAddress);
                builder.RegisterType<NoPinTenant>().As<IAttestationTokenValidationSettings>();
                builder.RegisterType<RefusingTokenValidator>().As<IAssetTokenValidator>();
                builder.RegisterType<ScanEnvironment>().As<IScanServiceEnvironment>();
                builder.Register(c => new SppSettingsService(c.Resolve<ICustomerIdResolver>(), new FixedServiceTokenProvider(), c.Resolve<IiMFPDataServiceClient>(), c.Resolve<ILogProvider>(),
                        new SiteServiceCache(NullLogger<SiteServiceCache>.Instance, new MemoryCache(new MemoryCacheOptions()), new CacheControl()),
                        null, new SiteTouchless(), c.Resolve<ISecurePullPrintEnvironment>(), null, null, null, null, null, null))
                    .As<ISppSettingsService>().SingleInstance();
            }, new LexmarkAuthWebApiAutoFacModule()))
            {
                var state = site.Send(HttpMethod.Get, site.Environment.BaseUrl + "lexmark/api/getClientState?assetIdString=" + Guid.NewGuid());
                var answer = JObject.Parse(state.Content.ReadAsStringAsync().Result);
                Assert.True(state.StatusCode == HttpStatusCode.OK, answer.ToString());
                Assert.True((bool)Field(answer, "enablePinCode"));
                Assert.True((bool)Field(answer, "enableAuthToHome"));
                Assert.False((bool)Field(answer, "enableCardRegistration"));
                Assert.Equal(1, (int)Field(answer, "keyboardAuthenticationType"));
                Assert.True((bool)Field(Field(answer, "touchlessPrintSettings"), "touchlessPrintEnabled"));
                Assert.True((bool)Field(answer, "enableCommonClientFinishingUI"));

                var refused = site.Send(HttpMethod.Get, site.Environment.BaseUrl + "lexmark/api/getClientState?assetIdString=not-a-guid");
                Assert.Equal(HttpStatusCode.Forbidden, refused.StatusCode);
                Assert.Contains("not-a-guid", (string)Field(JObject.Parse(refused.Content.ReadAsStringAsync().Result), "errorMessage"));
            }
        }

        [Fact]
        public void A_device_sign_in_is_answered_only_with_its_attestation_token_while_the_customer_requires_tokens()
        {
            using (var identity = new IdentityService("ann", "s3cret!"))
            using (var imfp = new LoopbackServer((request, body) => (200, "{}")))
            using (var site = new WebAppSite(builder =>
            {
                builder.RegisterInstance(new AttestationSettings { Required = true }).As<IAttestationTokenValidationSettings>();
                builder.RegisterType<SingleTokenValidator>().As<IAssetTokenValidator>();
                builder.Register(c => WebAppSite.Authentication(c, identity)).As<ISppAuthenticationService>();
                WebAppSite.DataService(builder, imfp.BaseAddress);
            }, new LexmarkAuthWebApiAutoFacModule()))
            {
                var device = new[] { ("X-Evritro-AssetId", Guid.NewGuid().ToString()), ("X-Evritro-CustomerId", site.CustomerId.ToString()) };
                HttpResponseMessage SignIn(params (string, string)[] token) => site.Send(HttpMethod.Post, site.Environment.BaseUrl + "lexmark/api/auth",
                    new StringContent(JsonConvert.SerializeObject(new { Username = "ann", Password = "s3cret!" }), Encoding.UTF8, "application/json"), device.Concat(token).ToArray());

                var refused = SignIn();
                Assert.Equal(HttpStatusCode.Unauthorized, refused.StatusCode);
                Assert.Contains("Invalid Device attestation token", refused.Content.ReadAsStringAsync().Result);

                var signedIn = SignIn(("X-Evritro-AttestationToken", SingleTokenValidator.ValidToken));
                Assert.True(signedIn.StatusCode == HttpStatusCode.OK, signedIn.Content.ReadAsStringAsync().Result);
                Assert.Equal("token-of-ann", (string)Field(Field(JObject.Parse(signedIn.Content.ReadAsStringAsync().Result), "accessToken"), "accessToken"));
            }
        }

        [Fact]
        public void A_first_sign_in_works_when_the_device_settings_hold_no_admin_credentials()
        {
            using (var identity = new IdentityService("ann", "s3cret!"))
            using (var imfp = new LoopbackServer((request, body) => (200, "{\"adminCredentials\":null}")))
            using (var site = new WebAppSite(builder =>
            {
                builder.RegisterInstance(new AttestationSettings { Required = false }).As<IAttestationTokenValidationSettings>();
                builder.RegisterType<SingleTokenValidator>().As<IAssetTokenValidator>();
                builder.Register(c => WebAppSite.Authentication(c, identity)).As<ISppAuthenticationService>();
                WebAppSite.DataService(builder, imfp.BaseAddress);
            }, new LexmarkAuthWebApiAutoFacModule()))
            {
                var signedIn = site.Send(HttpMethod.Post, site.Environment.BaseUrl + "lexmark/api/auth",
                    new StringContent(JsonConvert.SerializeObject(new { Username = "ann", Password = "s3cret!" }), Encoding.UTF8, "application/json"),
                    ("X-Evritro-AssetId", Guid.NewGuid().ToString()), ("X-Evritro-CustomerId", site.CustomerId.ToString()));
                Assert.True(signedIn.StatusCode == HttpStatusCode.OK, signedIn.Content.ReadAsStringAsync().Result);
            }
        }

        [Fact]
        public void Installing_on_an_unreachable_device_reports_a_failed_install()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var deviceAddress = "127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            var browser = new NetworkBrowser();
            var log = new TestLogProvider();
            var builder = new ContainerBuilder();
            builder.RegisterModule<LexmarkDeploymentAutofacModule>();
            builder.RegisterInstance(log).As<ILogProvider>();
            builder.RegisterInstance(browser).As<IEWSBrowser>();
            builder.RegisterInstance(new SiteEnvironment { BaseUrl = "http://127.0.0.1:9/" }).As<IWebServiceEnvironment>();
            builder.RegisterInstance(new FixedCustomerIdProvider(Guid.NewGuid())).As<ICustomerIdProvider>();
            builder.RegisterInstance(new TestConfigurationReader(null)).As<IConfigurationReader>();
            builder.Register(c => SettingsServices.Create(new iMFPDataServiceClient(new Flurl.Http.FlurlClient("http://127.0.0.1:9/")),
                new OnSiteCustomerIdResolver(c.Resolve<ICustomerIdProvider>()), log)).As<ISppSettingsService>();

            using (var container = builder.Build())
            {
                var provider = container.Resolve<IEnumerable<IVendorSpecificSetupProvider>>().Single(p => p.SupportsVendor("LEXMARK"));
                provider.GetVendorSpecificHandler().Install(new Dictionary<string, string>
                {
                    ["DeviceAddress"] = deviceAddress,
                    ["DeviceId"] = Guid.NewGuid().ToString(),
                    ["DeviceMake"] = "Lexmark",
                    ["DeviceUsername"] = "admin",
                    ["DevicePassword"] = "pw"
                }, out InstallResult result);

                Assert.False(result.IsInstalled);
                Assert.Equal(GlobalResources.INSTALL_UNSUCCESSFUL, result.Error);
                Assert.Equal("https://" + deviceAddress, Assert.Single(browser.Fetched));
            }
        }
    }
}
