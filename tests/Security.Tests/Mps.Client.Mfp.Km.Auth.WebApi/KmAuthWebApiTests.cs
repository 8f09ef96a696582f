using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Web;
using Autofac;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Interface;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Mps.Client.Mfp.Km.Auth.WebApi;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Security.Tests.IdentityModel;
using Security.Tests.RicohAuth;
using Microsoft.IdentityModel.Tokens;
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

    /// <summary>The same section as the KM commons read it (device port, timeouts, card reader).</summary>
    internal sealed class KmCommonsSettings : Mps.Client.Mfp.Km.Commons.Interface.IKmEnvironment
    {
        public DRADEVIO.OpenAPISDK.SequenceSetupLibrary.LogLevel OpenApiLogLevel => default;
        public int RemoteDevicePort { get; set; }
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
        public string CustomCardReaderMask => "0";
        public int CustomCardReaderShift => 0;
        public bool CustomCardReaderReverse => false;
        public bool CustomCardReaderForceKeystroking => false;
        public bool EnableSingleSignOn => false;
        public int CardSwipeTransmitDelay => 0;
    }

    internal sealed class TempLogConfig : ILoggerConfig
    {
        public string Type => "File";
        public string LogPath => System.IO.Path.GetTempPath();
        public bool IncludeVerbose => false;
        public bool UseFileLog => false;
        public bool UseTraceLog => false;
    }

    internal sealed class ScanShare : IWebDavEnvironment, IScanServiceEnvironment
    {
        public string WebDavBaseUrl => "http://127.0.0.1:9/webdav/";
        public string WebDavPath => System.IO.Path.GetTempPath();
    }

    internal sealed class NoAttestation : IAttestationTokenValidationSettings
    {
        public AttestationTokenValidationRequirement PreCheckAssetTokenValidationRequirement() => AttestationTokenValidationRequirement.Never;
        public Task<bool> CheckIsAssetTokenValidationRequiredAsync() => Task.FromResult(false);
        public string IdentityServiceUri { get; set; } = "http://127.0.0.1:9/";
    }

    /// <summary>
    /// The KM auth API (KmAuthWebApiApp on {BaseUrl}km/ with its own module and startup).
    /// </summary>
    public class KmAuthWebApiTests
    {
        private static WebAppSite Site(IdentityService identity = null, string identityAuthority = null) =>
            new WebAppSite(builder =>
            {
                builder.RegisterType<KmSettings>().As<IKmEnvironment>();
                // The device port is one where nothing listens.
                var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                var closedPort = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                builder.RegisterInstance(new KmCommonsSettings { RemoteDevicePort = closedPort })
                    .As<Mps.Client.Mfp.Km.Commons.Interface.IKmEnvironment>();
                builder.RegisterType<ScanShare>().AsImplementedInterfaces();
                builder.RegisterInstance<Func<string, ILoggerConfig>>(_ => new TempLogConfig());
                builder.RegisterInstance(new NoAttestation { IdentityServiceUri = identityAuthority ?? "http://127.0.0.1:9/" }).As<IAttestationTokenValidationSettings>();
                // The handler the device token check uses (005's module makes it the same way, without a proxy).
                builder.Register(c => new HttpClientHandler());
                builder.Register(c => WebAppSite.Authentication(c, identity)).As<ISppAuthenticationService>();
                WebAppSite.DataService(builder, null);
            }, new ElteLix.Mps.Client.Mfp.Km.Deployment.KmDeploymentAutofacModule(), new Mps.Client.Mfp.Km.OpenApiService.KmOpenApiServiceAutofacModule(), new KmAuthWebApiAutofacModule());

        // Key generation is slow under Mono: one identity key and one foreign key serve both landings.
        private static readonly RSA IdentityKey = new RSACryptoServiceProvider(2048);
        private static readonly RSA ForeignKey = new RSACryptoServiceProvider(2048);

        private static LoopbackIdentityServer Identity()
        {
            var p = IdentityKey.ExportParameters(false);
            var server = new LoopbackIdentityServer(r => (404, "{}"));
            server.KeySetJson = "{\"keys\":[{\"kty\":\"RSA\",\"use\":\"sig\",\"alg\":\"RS256\",\"kid\":\"k1\"," +
                $"\"n\":\"{Base64UrlEncoder.Encode(p.Modulus)}\",\"e\":\"{Base64UrlEncoder.Encode(p.Exponent)}\"}}]}}";
            return server;
        }

        private static string DeviceToken(string issuer, RSA key, Guid assetId) => new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(issuer, "secure-asset",
            new[] { new Claim("sub", assetId.ToString()), new Claim("urn:mps:claim:secure-asset-id", assetId.ToString()) },
            DateTime.UtcNow.AddMinutes(-1), DateTime.UtcNow.AddHours(1), new SigningCredentials(new RsaSecurityKey(key) { KeyId = "k1" }, SecurityAlgorithms.RsaSha256)));

        /// <summary>The landing the KM provisioner writes into the device's start page.</summary>
        private static string Landing(WebAppSite site, Guid assetId, string token, string key = "") =>
            $"{site.Environment.BaseUrl}km/api/AuthSession?device=00&key={HttpUtility.UrlEncode(key)}&beaconDeviceId={assetId}&workflow=c_u&unlocked=False" +
            $"&token={HttpUtility.UrlEncode(token)}&authFunctionVersion=5.1&customerId={site.CustomerId}";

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
                Assert.Equal(HttpStatusCode.OK, signedIn.StatusCode);
                Assert.Equal(new[] { "km" }, signedIn.Headers.GetValues("PHS-Vendor"));
                Assert.Equal("token-of-ann", (string)JObject.Parse(signedIn.Content.ReadAsStringAsync().Result)["accessToken"]["AccessToken"]);

                var refused = site.Send(HttpMethod.Post, url, Json(new { Username = "ann", Password = "wrong" }), headers);
                Assert.Equal(HttpStatusCode.Forbidden, refused.StatusCode);
                Assert.Equal(new[] { "km" }, refused.Headers.GetValues("PHS-Vendor"));
            }
        }

        [Fact]
        public void A_device_that_does_not_answer_has_no_scan_to_offer()
        {
            using (var site = Site())
            {
                var assetId = Guid.NewGuid();
                var sessions = site.Resolve<ISessionService>();
                sessions.SaveSessionAsync(sessions.CreateSession(site.CustomerId, assetId)).Wait();

                var response = site.Send(HttpMethod.Get, site.Environment.BaseUrl + "km/api/scan/capabilities", null,
                    ("X-Evritro-AssetId", assetId.ToString()));

                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                Assert.Equal("\"ScanNotSupported\"", response.Content.ReadAsStringAsync().Result);
            }
        }

        [Fact]
        public void Scan_capabilities_for_a_device_with_no_session_are_an_error_not_an_empty_success()
        {
            using (var site = Site())
            {
                var response = site.Send(HttpMethod.Get, site.Environment.BaseUrl + "km/api/scan/capabilities", null,
                    ("X-Evritro-AssetId", Guid.NewGuid().ToString()));

                Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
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

        [Fact]
        public void A_device_landing_with_its_token_opens_its_session_for_the_panel_and_the_web_ui()
        {
            using (var identity = Identity())
            using (var site = Site(identityAuthority: identity.Authority))
            {
                var assetId = Guid.NewGuid();
                var token = DeviceToken(identity.Authority, IdentityKey, assetId);

                // The start page's key: the device's admin password as the KM provisioner encrypts it.
                Evritro.MpsClientMfpLibCommons.Commons.Implementation.SimpleAesEncryptor.FipsEncrypt("12345678", out var key);
                var landing = site.Send(HttpMethod.Get, Landing(site, assetId, token, key));

                Assert.Equal(HttpStatusCode.Found, landing.StatusCode);
                var query = HttpUtility.ParseQueryString(landing.Headers.Location.Query);
                Assert.Equal(assetId.ToString(), query["token"]);
                Assert.Equal("km", query["vendor"]);
                var session = site.Resolve<ISessionService>().GetSessionAsync(assetId).Result;
                Assert.Equal(site.CustomerId, session.CustomerId);
                Assert.Equal(token, session.Device.AttestationToken);
                Assert.Equal("12345678", Evritro.Mfp.Services.Lib.Session.KmSession.Convert(session).DevicePassword);
                var version = site.Send(HttpMethod.Get, site.Environment.BaseUrl + "km/api/auth/supported-auth-function-version", null, ("X-Evritro-AssetId", assetId.ToString()));
                Assert.Equal("\"5.1\"", version.Content.ReadAsStringAsync().Result);
            }
        }

        [Fact]
        public void A_landing_with_a_token_the_identity_service_refuses_leaves_no_signed_in_user()
        {
            using (var identity = Identity())
            using (var site = Site(identityAuthority: identity.Authority))
            {
                var assetId = Guid.NewGuid();
                var sessions = site.Resolve<ISessionService>();
                var earlier = sessions.CreateSession(site.CustomerId, assetId);
                earlier.User.AccessToken = new Evritro.Rest.AccessToken { AccessToken = "token-of-ann" };
                sessions.SaveSessionAsync(earlier).Wait();

                var landing = site.Send(HttpMethod.Get, Landing(site, assetId, DeviceToken(identity.Authority, ForeignKey, assetId)));

                Assert.Equal(HttpStatusCode.Found, landing.StatusCode);
                Assert.Equal(assetId.ToString(), HttpUtility.ParseQueryString(landing.Headers.Location.Query)["token"]);
                var session = sessions.GetSessionAsync(assetId).Result;
                Assert.Null(session.User.AccessToken);
                Assert.Null(session.Device.AttestationToken);
            }
        }
    }
}
