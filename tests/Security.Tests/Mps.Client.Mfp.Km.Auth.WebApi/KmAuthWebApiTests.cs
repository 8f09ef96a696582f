using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using Autofac;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Interface;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Mps.Client.Mfp.Km.Auth.WebApi;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Security.Tests.RicohAuth;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Xunit;

namespace Security.Tests.KmAuth
{
    /// <summary>The KM settings section, with nothing but what the auth API reads.</summary>
    internal sealed class KmSettings : IKmEnvironment
    {
        public DRADEVIO.OpenAPISDK.SequenceSetupLibrary.LogLevel OpenApiLogLevel => default;
        public int RemoteDevicePort => 0;
        public int AuthListeningPort => 0;
        public int PullPrintListeningPort => 0;
        public int GeneralBrowserListeningPort => 0;
        public string OpenApiHost => "127.0.0.1";
        public int NetAuthDeviceListeningPort => 0;
        public bool UseSsl => false;
        public int ServerTimeOut => 1;
        public string ClientCertificateFilePath => "";
        public string OpenApiCertificateFilePath => "";
        public string SolutionKeyFilePath => "";
        public string AuthenticationWebApiAddress { get; set; }
        public bool DebugPullPrint => false;
        public string PullPrintUrl => "";
        public bool RemoveExistingAuthApps => false;
        public List<string> SetupFunctionVersions => new List<string>();
        public List<string> AuthBrowserFunctionVersions => new List<string>();
        public List<string> PullPrintFunctionVersions => new List<string>();
        public string ScannedFileDirectory => "km";
        public bool IsCloudMode => false;
    }

    internal sealed class NoAttestation : IAttestationTokenValidationSettings
    {
        public AttestationTokenValidationRequirement PreCheckAssetTokenValidationRequirement() => AttestationTokenValidationRequirement.Never;
        public Task<bool> CheckIsAssetTokenValidationRequiredAsync() => Task.FromResult(false);
        public string IdentityServiceUri => "http://127.0.0.1:9/";
    }

    /// <summary>
    /// The KM auth API (KmAuthWebApiApp on {BaseUrl}km/ with its own module and startup).
    /// </summary>
    public class KmAuthWebApiTests
    {
        private static WebAppSite Site(IdentityService identity = null) =>
            new WebAppSite(builder =>
            {
                builder.RegisterType<KmSettings>().As<IKmEnvironment>();
                builder.RegisterType<Security.Tests.KmOpenApi.KmEnvironment>().As<Mps.Client.Mfp.Km.Commons.Interface.IKmEnvironment>();
                builder.RegisterInstance<Func<string, ILoggerConfig>>(_ => new Security.Tests.KmOpenApi.KmLoggerConfig());
                builder.RegisterType<NoAttestation>().As<IAttestationTokenValidationSettings>();
                builder.Register(c => WebAppSite.Authentication(c, identity)).As<ISppAuthenticationService>();
                WebAppSite.DataService(builder, null);
            }, new Mps.Client.Mfp.Km.OpenApiService.KmOpenApiServiceAutofacModule(), new KmAuthWebApiAutofacModule());

        private static StringContent Json(object body) => new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");

        [Fact]
        public void A_panel_user_signs_in_and_a_wrong_password_is_refused()
        {
            using (var identity = new IdentityService("ann", "s3cret!"))
            using (var site = Site(identity))
            {
                var assetId = Guid.NewGuid();
                var headers = new[] { ("X-Evritro-AssetId", assetId.ToString()), ("X-Evritro-CustomerId", site.CustomerId.ToString()) };
                var url = site.Environment.BaseUrl + "km/api/auth";
                // The device's landing on the auth session opened the session.
                var sessions = site.Resolve<ISessionService>();
                sessions.SaveSessionAsync(sessions.CreateSession(site.CustomerId, assetId)).Wait();

                var signedIn = site.Send(HttpMethod.Post, url, Json(new { Username = "ann", Password = "s3cret!" }), headers);
                Assert.True(signedIn.StatusCode == HttpStatusCode.OK, signedIn.Content.ReadAsStringAsync().Result);
                Assert.Equal(new[] { "km" }, signedIn.Headers.GetValues("PHS-Vendor"));
                System.IO.File.WriteAllText("/tmp/kmbody.txt", signedIn.Content.ReadAsStringAsync().Result);
                Assert.Equal("token-of-ann", (string)JObject.Parse(signedIn.Content.ReadAsStringAsync().Result)["accessToken"]["AccessToken"]);
                Assert.Equal("token-of-ann", sessions.GetSessionAsync(assetId).Result.User.AccessToken.AccessToken);

                var refused = site.Send(HttpMethod.Post, url, Json(new { Username = "ann", Password = "wrong" }), headers);
                Assert.Equal(HttpStatusCode.Forbidden, refused.StatusCode);
                Assert.Equal(new[] { "km" }, refused.Headers.GetValues("PHS-Vendor"));
            }
        }

        [Fact]
        public void The_pull_print_link_hands_the_signed_in_user_on_to_the_secure_print_app()
        {
            using (var site = Site())
            {
                var assetId = Guid.NewGuid();
                var sessions = site.Resolve<ISessionService>();
                var session = sessions.CreateSession(site.CustomerId, assetId);
                session.User.AccessToken = new Evritro.Rest.AccessToken { AccessToken = "token-of-ann" };
                sessions.SaveSessionAsync(session).Wait();
                var securePrintUrl = Convert.ToBase64String(Encoding.UTF8.GetBytes("http://127.0.0.1:1/spp/"));

                var response = site.Send(HttpMethod.Get, $"{site.Environment.BaseUrl}km/api/secureprint/mac/{assetId}/{securePrintUrl}");

                Assert.Equal(HttpStatusCode.Found, response.StatusCode);
                var location = response.Headers.Location;
                Assert.Equal("http://127.0.0.1:1/spp/", location.GetLeftPart(UriPartial.Path));
                var query = HttpUtility.ParseQueryString(location.Query);
                Assert.Equal("token-of-ann", query["token"]);
                Assert.Equal(assetId.ToString(), query["deviceId"]);
                Assert.Equal(site.Environment.BaseUrl, query["internalEndpoint"]);
                Assert.Equal("km", query["vendor"]);

                var badDevice = site.Send(HttpMethod.Get, $"{site.Environment.BaseUrl}km/api/secureprint/mac/not-a-device/{securePrintUrl}");
                Assert.Equal(HttpStatusCode.BadRequest, badDevice.StatusCode);
            }
        }
    }
}
