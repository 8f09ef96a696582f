using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Autofac;
using ElteLix.Mps.Client.Mfp.AssetTokenValidator.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using mps.client.mfp.deployment.common.Interface;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.DTOs;
using Mps.Client.Mfp.Service.Commons.ScanToNetwork.Interfaces;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.Interfaces;
using Mps.Client.Mfp.Solvimex.Auth.WebApi;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Security.Tests.RicohAuth;
using Security.Tests.RicohDeployment;
using Security.Tests.SignalRHost;
using Xunit;

namespace Security.Tests.SolvimexAuth
{
    /// <summary>A tenant without PIN codes: the conditional attestation check lets requests through.</summary>
    internal sealed class NoPinTenant : IAttestationTokenValidationSettings
    {
        public AttestationTokenValidationRequirement PreCheckAssetTokenValidationRequirement() => AttestationTokenValidationRequirement.DetermineAtRuntime;
        public Task<bool> CheckIsAssetTokenValidationRequiredAsync() => Task.FromResult(false);
        public string IdentityServiceUri => "http://127.0.0.1:9/";
    }

    internal sealed class RefusingTokenValidator : IAssetTokenValidator
    {
        public void ValidateBasicAuthHeader(string basicAuthHeader) => throw new UnauthorizedAccessException();
        public void ValidateToken(string token) => throw new UnauthorizedAccessException();
    }

    internal sealed class ScanDelivery : IScannedDataService
    {
        public ConcurrentQueue<ScannedResponse> Delivered { get; } = new ConcurrentQueue<ScannedResponse>();
        public Task ProcessScannedData(ScannedResponse scanJobData, Guid assetId, string token = null, string emailAddress = null)
        {
            Delivered.Enqueue(scanJobData);
            return Task.CompletedTask;
        }
        public Task ProcessScannedDataWithFiles(ScannedResponse scanJobData, Guid assetId, List<string> tempFilePaths, string token = null, string emailAddress = null, IScanToNetworkHandler networkHandler = null) => throw new NotSupportedException();
    }

    internal sealed class NoNotifications : INotificationEmailHandler
    {
        public Task NotifyUserOnExcessFileSizeAsync(Guid customerId, Guid assetId, string emailId, Evritro.Rest.AccessToken token = null) => Task.CompletedTask;
        public Task NotifyUserOnDeliveryFailureAsync(Guid customerId, Guid assetId, string emailId, string destinationType, Evritro.Rest.AccessToken token = null) => Task.CompletedTask;
        public Task<string> GetEmailIdFromSession(Guid assetId) => Task.FromResult<string>(null);
    }

    /// <summary>
    /// The Solvimex auth API (SolvimexAuthWebApiApp on {BaseUrl}solvimex/ with its own module and
    /// startup): the device landing, panel sign-in, unlock and logout, and the scan capabilities of an
    /// unreachable device.
    /// </summary>
    public class SolvimexAuthTests
    {
        private static WebAppSite Site(IdentityService identity) =>
            new WebAppSite(builder =>
            {
                builder.RegisterType<NoPinTenant>().As<IAttestationTokenValidationSettings>();
                builder.RegisterType<RefusingTokenValidator>().As<IAssetTokenValidator>();
                builder.Register(c => WebAppSite.Authentication(c, identity)).As<ISppAuthenticationService>();
                WebAppSite.DataService(builder, null);
                builder.RegisterType<ProgressRecorder>().As<IGlobalSettingsClient>();
                builder.RegisterType<ScanDelivery>().As<IScannedDataService>();
                builder.RegisterType<NoNotifications>().As<INotificationEmailHandler>();
                builder.RegisterInstance(new Fake<IScanServiceEnvironment>().Object).As<IScanServiceEnvironment>();
            }, new SolvimexAuthWebApiAutoFacModule());

        private static StringContent Json(object body) => new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");

        [Fact]
        public void A_panel_user_signs_in_cannot_unlock_an_unreachable_device_and_logs_out()
        {
            using (var identity = new IdentityService("ann", "s3cret!"))
            using (var site = Site(identity))
            {
                var assetId = Guid.NewGuid();
                var headers = new[] { ("X-Evritro-AssetId", assetId.ToString()), ("X-Evritro-CustomerId", site.CustomerId.ToString()) };
                var url = site.Environment.BaseUrl + "solvimex/api/auth";

                var signedIn = site.Send(HttpMethod.Post, url, Json(new { Username = "ann", Password = "s3cret!", HomeFolder = "h" }), headers);
                var answer = JObject.Parse(signedIn.Content.ReadAsStringAsync().Result);
                Assert.Equal(HttpStatusCode.OK, signedIn.StatusCode);
                Assert.Equal("token-of-ann", (string)answer["AccessToken"]["AccessToken"]);
                Assert.Equal("", (string)answer["UserCredentials"]["HomeFolder"]);
                var sessions = site.Resolve<ISessionService>();
                Assert.Equal("token-of-ann", sessions.GetSessionAsync(assetId).Result.User.AccessToken.AccessToken);

                var refused = site.Send(HttpMethod.Post, url, Json(new { Username = "ann", Password = "wrong" }), headers);
                Assert.Equal(HttpStatusCode.Forbidden, refused.StatusCode);
                Assert.Equal("Please check the value and try again.", (string)JObject.Parse(refused.Content.ReadAsStringAsync().Result)["Message"]);

                // A device that does not answer stays locked.
                var unlock = site.Send(HttpMethod.Post, url + "/unlock", Json("token-of-ann"), headers);
                Assert.Equal(HttpStatusCode.Forbidden, unlock.StatusCode);
                Assert.Equal("\"Failed to unlock MFP\"", unlock.Content.ReadAsStringAsync().Result);

                var logout = site.Send(HttpMethod.Post, url + "/logout", null, headers);
                Assert.Equal(HttpStatusCode.OK, logout.StatusCode);
                Assert.Equal("\"Successfully cleared the user session\"", logout.Content.ReadAsStringAsync().Result);
                Assert.Null(sessions.GetSessionAsync(assetId).Result.User.AccessToken);
            }
        }

        [Fact]
        public void A_device_landing_on_the_auth_session_gets_its_session_and_is_sent_to_the_web_app()
        {
            using (var site = Site(null))
            {
                var assetId = Guid.NewGuid();
                var landing = site.Send(HttpMethod.Get, $"{site.Environment.BaseUrl}solvimex/api/authSession?token=device-token&deviceId={assetId}&workflow=c_u&isEwb=false&cardId=");
                var session = site.Resolve<ISessionService>().GetSessionAsync(assetId).Result;
                var noAsset = site.Send(HttpMethod.Get, $"{site.Environment.BaseUrl}solvimex/api/authSession?token=device-token&workflow=c");

                Assert.True(landing.StatusCode == HttpStatusCode.Found, landing.Content.ReadAsStringAsync().Result);
                Assert.Contains("token=" + assetId, landing.Headers.Location.ToString());
                Assert.Contains("vendor=solvimex", landing.Headers.Location.ToString());
                Assert.Equal("device-token", session.Device.AttestationToken);
                Assert.True(session.Device.AuthWorkflows.IsProximityCardEnabled && session.Device.AuthWorkflows.IsUserPasswordEnabled);
                Assert.Equal(HttpStatusCode.BadRequest, noAsset.StatusCode);
                Assert.Equal("\"Asset id is null or empty.\"", noAsset.Content.ReadAsStringAsync().Result);
            }
        }

        [Fact]
        public void Scan_capabilities_of_a_device_that_does_not_answer_come_back_empty()
        {
            using (var site = Site(null))
            {
                var response = site.Send(HttpMethod.Get, site.Environment.BaseUrl + "solvimex/api/scan/capabilities");

                Assert.Equal(new[] { "Anonymous" }, response.Headers.GetValues("ReplyTo"));
                Assert.Equal("", response.Content.ReadAsStringAsync().Result);
            }
        }
    }
}
