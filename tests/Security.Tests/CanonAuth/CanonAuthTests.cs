using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Http;
using System.Text;
using Autofac;
using Microsoft.IdentityModel.Tokens;
using ElteLix.Mps.Client.Mfp.AssetTokenValidator.Interfaces;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Mps.Client.Mfp.Canon.Auth.WebApi;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Security.Tests.RicohAuth;
using Security.Tests.SecureJobIndexerProxy;
using Security.Tests.SolvimexAuth;
using Xunit;

namespace Security.Tests.CanonAuth
{
    /// <summary>
    /// The Canon auth API (CanonAuthWebApiApp on {BaseUrl}canon/ with its own module and startup):
    /// the device landing, password sign-in against the identity token endpoint and the job tracking upload.
    /// </summary>
    public class CanonAuthTests
    {
        private static JToken Field(JToken json, string name) => ((JObject)json).GetValue(name, StringComparison.OrdinalIgnoreCase);

        private static WebAppSite Site(IdentityService identity = null, string imfp = null) =>
            new WebAppSite(builder =>
            {
                builder.RegisterType<NoPinTenant>().As<IAttestationTokenValidationSettings>();
                builder.RegisterType<RefusingTokenValidator>().As<IAssetTokenValidator>();
                builder.Register(c => WebAppSite.Authentication(c, identity)).As<ISppAuthenticationService>();
                WebAppSite.DataService(builder, imfp);
            }, new CanonAuthWebApiAutoFacModule());

        [Fact]
        public void A_user_signs_in_with_a_password_and_a_wrong_password_is_refused()
        {
            using (var identity = new IdentityService("ann", "s3cret!"))
            using (var site = Site(identity))
            {
                var assetId = Guid.NewGuid();
                var device = new[] { ("X-Evritro-AssetId", assetId.ToString()), ("X-Evritro-CustomerId", site.CustomerId.ToString()) };
                HttpResponseMessage SignIn(string password) => site.Send(HttpMethod.Post, site.Environment.BaseUrl + "canon/api/auth",
                    new StringContent(JsonConvert.SerializeObject(new { Username = "ann", Password = password }), Encoding.UTF8, "application/json"), device);

                var signedIn = SignIn("s3cret!");
                Assert.True(signedIn.StatusCode == HttpStatusCode.OK, signedIn.Content.ReadAsStringAsync().Result);
                Assert.Equal("token-of-ann", (string)Field(Field(JObject.Parse(signedIn.Content.ReadAsStringAsync().Result), "accessToken"), "accessToken"));
                var session = site.Resolve<ISessionService>().GetSessionAsync(assetId).Result;
                Assert.Equal("token-of-ann", session.User.AccessToken.AccessToken);

                var refused = SignIn("wrong");
                Assert.Equal(HttpStatusCode.Forbidden, refused.StatusCode);
                var answer = JObject.Parse(refused.Content.ReadAsStringAsync().Result);
                Assert.Equal(JTokenType.Null, Field(answer, "accessToken").Type);
                Assert.Equal("Please check the value and try again.", (string)Field(answer, "errorMessage"));
            }
        }

        [Fact]
        public void A_device_landing_on_the_auth_session_gets_its_session_and_is_sent_to_the_web_app()
        {
            using (var site = Site())
            {
                var assetId = Guid.NewGuid();
                var landing = site.Send(HttpMethod.Get, $"{site.Environment.BaseUrl}canon/api/authSession?token={Base64UrlEncoder.Encode(assetId.ToString())}");
                var badToken = site.Send(HttpMethod.Get, $"{site.Environment.BaseUrl}canon/api/authSession?token={Base64UrlEncoder.Encode("not-an-asset")}");

                Assert.Equal(HttpStatusCode.Found, landing.StatusCode);
                Assert.Contains("token=" + assetId, landing.Headers.Location.ToString());
                Assert.Contains("vendor=canon", landing.Headers.Location.ToString());
                Assert.Equal(site.CustomerId, site.Resolve<ISessionService>().GetSessionAsync(assetId).Result.CustomerId);
                Assert.Equal(HttpStatusCode.BadRequest, badToken.StatusCode);
            }
        }

        [Fact]
        public void A_finished_copy_job_is_posted_as_a_copy_transaction_with_the_devices_token()
        {
            var posted = new ConcurrentQueue<(string Path, string Authorization, JObject Body)>();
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
                    Task = new[] { new { Type = "Copy" } },
                    PageEvents = new[]
                    {
                        new { colorMode = "color", duplexMode = "face1", paperSize = "iso_a4" },
                        new { colorMode = "monochrome", duplexMode = "face1", paperSize = "iso_a4" },
                        new { colorMode = "monochrome", duplexMode = "face1", paperSize = "iso_a4" }
                    }
                };
                var response = site.Send(HttpMethod.Post, site.Environment.BaseUrl + "canon/api/tracking/jobData",
                    new StringContent(JsonConvert.SerializeObject(job), Encoding.UTF8, "application/json"),
                    ("Authorization", "Bearer " + assetId + "_device-token"), ("X-Evritro-AssetId", assetId.ToString()), ("X-Evritro-CustomerId", site.CustomerId.ToString()));

                Assert.True(response.StatusCode == HttpStatusCode.OK, response.Content.ReadAsStringAsync().Result);
                var transaction = Assert.Single(posted);
                Assert.Equal("/copy/transaction", transaction.Path);
                Assert.Equal("Bearer " + assetId + "_device-token", transaction.Authorization);
                Assert.Equal(assetId, Guid.Parse((string)transaction.Body.GetValue("assetId", StringComparison.OrdinalIgnoreCase)));
                var counts = (JObject)transaction.Body.GetValue("counts", StringComparison.OrdinalIgnoreCase);
                Assert.Equal(3, (int)counts.GetValue("pages", StringComparison.OrdinalIgnoreCase));
                Assert.Equal(1, (int)counts.GetValue("pagesColor", StringComparison.OrdinalIgnoreCase));
                Assert.Equal("A4", (string)transaction.Body.GetValue("paperSize", StringComparison.OrdinalIgnoreCase));
            }
        }
    }
}
