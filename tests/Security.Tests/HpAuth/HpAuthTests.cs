using System;
using System.Net;
using System.Net.Http;
using System.Text;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Mps.Client.Mfp.Hp.Auth.WebApi;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Security.Tests.HpAuth
{
    /// <summary>
    /// The HP sign-in API (HpAuthWebApiApp on {BaseUrl}hp/ through its own module and startup):
    /// password and PIN sign-in against the identity token endpoint, refusal, logout and the mock switch.
    /// </summary>
    public class HpAuthTests
    {
        private static StringContent Credentials(object credentials) =>
            new StringContent(JsonConvert.SerializeObject(credentials), Encoding.UTF8, "application/json");

        private static JToken Field(JToken json, string name) => ((JObject)json).GetValue(name, StringComparison.OrdinalIgnoreCase);

        private static HpSite Site(HpTokenService tokens) => new HpSite(null, tokens, modules: new HpAuthWebApiAutoFacModule());

        [Fact]
        public void A_user_signs_in_with_a_password_and_a_wrong_password_is_refused()
        {
            using (var tokens = new HpTokenService("ann", "s3cret!", "4711"))
            using (var site = Site(tokens))
            {
                var assetId = Guid.NewGuid();
                var device = new[] { ("X-Evritro-AssetId", assetId.ToString()), ("X-Evritro-CustomerId", site.CustomerId.ToString()) };

                var signedIn = site.Send(HttpMethod.Post, "hp/api/auth", Credentials(new { Username = "ann", Password = "s3cret!" }), device);
                Assert.True(signedIn.StatusCode == HttpStatusCode.OK, signedIn.Content.ReadAsStringAsync().Result);
                Assert.Equal("token-of-ann", (string)Field(Field(JObject.Parse(signedIn.Content.ReadAsStringAsync().Result), "accessToken"), "accessToken"));
                var session = site.Resolve<ISessionService>().GetSessionAsync(assetId).Result;
                Assert.Equal("token-of-ann", session.User.AccessToken.AccessToken);
                Assert.Equal(site.CustomerId, session.CustomerId);

                var refused = site.Send(HttpMethod.Post, "hp/api/auth", Credentials(new { Username = "ann", Password = "wrong" }), device);
                Assert.Equal(HttpStatusCode.Forbidden, refused.StatusCode);
                var answer = JObject.Parse(refused.Content.ReadAsStringAsync().Result);
                Assert.Equal(JTokenType.Null, Field(answer, "accessToken").Type);
                Assert.Equal("Please check the value and try again.", (string)Field(answer, "errorMessage"));

                // Without the device headers no session can be found or made.
                var anonymous = site.Send(HttpMethod.Post, "hp/api/auth", Credentials(new { Username = "ann", Password = "s3cret!" }));
                Assert.Equal(HttpStatusCode.Forbidden, anonymous.StatusCode);
            }
        }

        [Fact]
        public void A_pin_sign_in_unlocks_the_session_and_logout_clears_the_user()
        {
            using (var tokens = new HpTokenService("ann", "s3cret!", "4711"))
            using (var site = Site(tokens))
            {
                var assetId = Guid.NewGuid();
                var device = new[] { ("X-Evritro-AssetId", assetId.ToString()), ("X-Evritro-CustomerId", site.CustomerId.ToString()) };

                Assert.Equal(HttpStatusCode.Forbidden, site.Send(HttpMethod.Post, "hp/api/auth/auth-using-pin", Credentials(new { PinCode = "1234" }), device).StatusCode);
                var signedIn = site.Send(HttpMethod.Post, "hp/api/auth/auth-using-pin", Credentials(new { PinCode = "4711" }), device);
                Assert.True(signedIn.StatusCode == HttpStatusCode.OK, signedIn.Content.ReadAsStringAsync().Result);
                Assert.Equal("token-of-ann", site.Resolve<ISessionService>().GetSessionAsync(assetId).Result.User.AccessToken.AccessToken);

                var loggedOut = site.Send(HttpMethod.Post, "hp/api/auth/logout", null, device);
                Assert.Equal(HttpStatusCode.OK, loggedOut.StatusCode);
                Assert.Null(site.Resolve<ISessionService>().GetSessionAsync(assetId).Result.User.AccessToken);
            }
        }

        [Fact]
        public void The_mock_sign_in_answers_only_when_mocks_are_enabled()
        {
            using (var site = Site(null))
            {
                Assert.Equal(HttpStatusCode.NotFound, site.Send(HttpMethod.Get, "hp/api/mock/2").StatusCode);
            }
        }
    }
}
