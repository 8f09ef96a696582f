using System;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Claims;
using System.Text;
using Autofac;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Microsoft.IdentityModel.Tokens;
using Mps.Client.Mfp.Ricoh.Auth.WebApi;
using Mps.Client.Mfp.Ricoh.Auth.WebApi.Implementation;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Security.Tests.SecureJobIndexerProxy;
using Xunit;

namespace Security.Tests.RicohAuth
{
    internal sealed class RicohSiteKey : ICustomerKey
    {
        public string CustomerId { get; set; }
        public string ClientId { get; set; }
        public string SiteKey { get; set; }
        public string PrivateRsaKey { get; set; } = "<RSAKeyValue><Modulus>q83vEjRWeJA=</Modulus><Exponent>AQAB</Exponent><P>ignored</P></RSAKeyValue>";
    }

    internal sealed class SiteKeyProvider : ICustomerKeyProvider
    {
        public ICustomerKey Registration { get; } = new RicohSiteKey();
        public void LoadRegistration(System.Threading.CancellationToken cancelToken) { }
    }

    /// <summary>
    /// The Ricoh auth API (RicohAuthWebApiApp on {BaseUrl}ricoh/ with its own module and startup):
    /// device landing and sign-in, the card-login (CAC) JWT check and job accounting upload.
    /// </summary>
    public class RicohAuthTests
    {
        private static string UrlSafe(string text) => Base64UrlEncoder.Encode(text);

        private static StringContent Credentials(object credentials) =>
            new StringContent(JsonConvert.SerializeObject(Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(credentials)))), Encoding.UTF8, "application/json");

        private static WebAppSite Site(IdentityService identity = null, string imfp = null) =>
            new WebAppSite(builder =>
            {
                builder.RegisterType<SiteKeyProvider>().As<ICustomerKeyProvider>().SingleInstance();
                builder.Register(c => WebAppSite.Authentication(c, identity)).As<ISppAuthenticationService>();
                WebAppSite.DataService(builder, imfp);
            }, new RicohAuthWebApiAutoFacModule());

        [Fact]
        public void A_device_lands_on_the_auth_session_and_signs_in_against_the_identity_service()
        {
            using (var identity = new IdentityService("ann", "s3cret!"))
            using (var site = Site(identity))
            {
                var assetId = Guid.NewGuid();
                var landing = site.Send(HttpMethod.Get, $"{site.Environment.BaseUrl}ricoh/api/authSession?token={UrlSafe(assetId.ToString())}&cardId=&workflow=u");
                Assert.Equal(HttpStatusCode.Found, landing.StatusCode);
                Assert.Contains("token=" + assetId, landing.Headers.Location.ToString());
                Assert.Contains("vendor=ricoh", landing.Headers.Location.ToString());

                var headers = new[] { ("X-Evritro-AssetId", assetId.ToString()), ("X-Evritro-CustomerId", site.CustomerId.ToString()) };
                var signedIn = site.Send(HttpMethod.Post, site.Environment.BaseUrl + "ricoh/api/auth", Credentials(new { Username = "ann", Password = "s3cret!", HomeFolder = @"\\share\ann" }), headers);
                var answer = JObject.Parse(signedIn.Content.ReadAsStringAsync().Result);
                Assert.Equal(HttpStatusCode.OK, signedIn.StatusCode);
                Assert.Equal("token-of-ann", (string)answer["accessToken"]["AccessToken"]);
                Assert.Equal("", (string)answer["credentials"]["HomeFolder"]);
                var session = site.Resolve<Evritro.Mfp.Services.Lib.Session.Interfaces.ISessionService>().GetSessionAsync(assetId).Result;
                Assert.Equal("token-of-ann", session.User.AccessToken.AccessToken);

                var refused = site.Send(HttpMethod.Post, site.Environment.BaseUrl + "ricoh/api/auth", Credentials(new { Username = "ann", Password = "wrong" }), headers);
                Assert.Equal(HttpStatusCode.Forbidden, refused.StatusCode);
                answer = JObject.Parse(refused.Content.ReadAsStringAsync().Result);
                Assert.Equal(JTokenType.Null, answer["accessToken"].Type);
                Assert.Equal("Please check the value and try again.", (string)answer["errorMessage"]);
            }
        }

        [Fact]
        public void A_card_registration_keeps_the_card_id_out_of_the_runtime_log()
        {
            using (var identity = new IdentityService("ann", "s3cret!"))
            using (var site = Site(identity))
            {
                var headers = new[] { ("X-Evritro-AssetId", Guid.NewGuid().ToString()), ("X-Evritro-CustomerId", site.CustomerId.ToString()) };
                site.Send(HttpMethod.Post, site.Environment.BaseUrl + "ricoh/api/auth/register", Credentials(new { Username = "ann", Password = "s3cret!", CardId = UrlSafe("CARD-0042") }), headers);

                Assert.Contains(site.Log.RuntimeLog.Lines, l => l.Contains("Register called with"));
                Assert.DoesNotContain(site.Log.RuntimeLog.Lines, l => l.Contains("CARD-0042") || l.Contains(UrlSafe("CARD-0042")));
            }
        }

        [Fact]
        public void The_card_login_token_is_accepted_only_with_the_devices_HMAC_signature()
        {
            using (var site = Site())
            {
                var assetId = Guid.NewGuid().ToString();
                var helper = site.Resolve<Mps.Client.Mfp.Ricoh.Auth.WebApi.Interfaces.IRicohCacJwtTokenHelper>();
                var deviceSecret = helper.GetClientSecret(new SiteKeyProvider().Registration.PrivateRsaKey, assetId);

                string Jwt(string secret, DateTime expires) => new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(
                    claims: new[] { new Claim("Token", assetId), new Claim("User_ID", "ann") },
                    expires: expires,
                    signingCredentials: new SigningCredentials(new SymmetricSecurityKey(Encoding.UTF8.GetBytes(secret)), SecurityAlgorithms.HmacSha256)));

                HttpResponseMessage Land(string jwt) =>
                    site.Send(HttpMethod.Get, $"{site.Environment.BaseUrl}ricoh/api/authSession?token=&cardId=&workflow=cac&jwtToken={Uri.EscapeDataString(jwt)}");

                var accepted = Land(Jwt(deviceSecret, DateTime.UtcNow.AddMinutes(5)));
                Assert.Equal(HttpStatusCode.Found, accepted.StatusCode);
                Assert.Contains("token=" + assetId, accepted.Headers.Location.ToString());

                Assert.Equal(HttpStatusCode.Unauthorized, Land(Jwt(deviceSecret.Substring(1) + "x", DateTime.UtcNow.AddMinutes(5))).StatusCode);
                Assert.Equal(HttpStatusCode.Unauthorized, Land(Jwt(deviceSecret, DateTime.UtcNow.AddMinutes(-5))).StatusCode);
                Assert.Equal(HttpStatusCode.Unauthorized, Land("not-a-jwt").StatusCode);
            }
        }

        [Fact]
        public void A_finished_copy_job_is_posted_as_a_copy_transaction_with_the_access_token_after_the_devices_asset_id()
        {
            var posted = new System.Collections.Concurrent.ConcurrentQueue<(string Path, string Authorization, JObject Body)>();
            using (var imfp = new LoopbackServer((request, body) =>
            {
                posted.Enqueue((request.Url.AbsolutePath, request.Headers["Authorization"], JObject.Parse(body)));
                return (201, "");
            }))
            using (var site = Site(imfp: imfp.BaseAddress))
            {
                var assetId = Guid.NewGuid();
                var job = new
                {
                    PageEvents = new[]
                    {
                        new { countType = 0, colorMode = "3", duplexMode = "1", paperSize = "A4", count = 1 },
                        new { countType = 0, colorMode = "4", duplexMode = "1", paperSize = "A4", count = 1 },
                        new { countType = 5, colorMode = "4", duplexMode = "1", paperSize = "A4", count = 1 }
                    }
                };
                var response = site.Send(HttpMethod.Post, site.Environment.BaseUrl + "ricoh/api/tracking/jobData",
                    new StringContent(JsonConvert.SerializeObject(job), Encoding.UTF8, "application/json"),
                    ("Authorization", "Bearer " + assetId + "_token-of_ann"));

                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                var transaction = Assert.Single(posted);
                Assert.Equal("/copy/transaction", transaction.Path);
                Assert.Equal("Bearer token-of_ann", transaction.Authorization);
                Assert.Equal(assetId, Guid.Parse((string)transaction.Body.GetValue("assetId", StringComparison.OrdinalIgnoreCase)));
                var counts = (JObject)transaction.Body.GetValue("counts", StringComparison.OrdinalIgnoreCase);
                Assert.Equal(2, (int)counts.GetValue("pages", StringComparison.OrdinalIgnoreCase));
            }
        }
    }
}
