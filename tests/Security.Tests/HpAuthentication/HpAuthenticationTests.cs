using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Autofac;
using ElteLix.Mps.Client.Mfp.Commons.LdapClientWrapper.Implementation;
using ElteLix.Mps.Client.Mfp.Hp.Authentication.Services;
using Evritro.Mfp.Services.Lib.Hp.Interfaces.ServerContext;
using Evritro.Mfp.Services.Lib.Hp.ServerContext;
using Evritro.Mfp.Services.Lib.Session;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Rest;
using Mps.Client.Mfp.Hp.PermissionsStore.WebApi;
using Mps.Client.Mfp.MessageQueue.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OXPd.Service.AuthenticationAgent;
using OXPd.Service.AuthorizationAgent;
using Security.Tests.HpAuth;
using Xunit;

namespace Security.Tests.HpAuthentication
{
    /// <summary>
    /// The card events the push service holds for a device; actioning them signs the user in
    /// (as the card processing does) and reports the login.
    /// </summary>
    internal sealed class PendingCardLogin : ICardEventActions
    {
        public Func<Guid, Task> OnAction { get; set; } = _ => Task.CompletedTask;

        public void MarkMessageForDeletion(string idempotentId) { }

        public bool HasPendingMessages(Guid assetId) => true;

        public async Task<IList<Dictionary<string, object>>> ActionAllForAssetAsync(Guid assetId)
        {
            await OnAction(assetId);
            return new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    ["eventType"] = "CardSwipe",
                    ["data"] = new Dictionary<string, object> { ["Credentials"] = "card", ["Action"] = "Login", ["ActionSuccess"] = "True" }
                }
            };
        }
    }

    /// <summary>
    /// The HP agents of the authentication services (014 with 064's agent logic): the callback
    /// operations on {BaseUrl}hp/authentication, the authentication agent's prompt flow and the
    /// authorization agent's permission decision with and without the permissions store web API.
    /// </summary>
    public class HpAuthenticationTests
    {
        internal static string ContextId(HpSite site, Guid assetId) =>
            site.Resolve<IServerContextIdSerializer>().Serialize(new ServerContextId { AssetId = assetId, UiType = "ui", DevicePassword = "", DeviceAddress = "", CustomerId = site.CustomerId });

        internal static ISession SignedInSession(HpSite site, Guid assetId, Action<ISession> change = null)
        {
            var sessions = site.Resolve<ISessionService>();
            var session = sessions.GetSessionAsync(assetId).Result ?? sessions.CreateSession(site.CustomerId, assetId);
            session.User.AccessToken = new AccessToken { AccessToken = "token-of-ann", TokenType = "Bearer", ExpiresIn = 3600 };
            session.User.Username = "ann";
            change?.Invoke(session);
            return sessions.SaveSessionAsync(session).Result;
        }

        private static StringContent Json(object body) => new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");

        [Fact]
        public void A_card_login_reported_by_callback_reserves_the_devices_authentication_context()
        {
            var cards = new PendingCardLogin();
            using (var site = new HpSite(b => b.RegisterInstance(cards).As<ICardEventActions>(), inCloud: true, modules: new AuthenticationAutofacModule()))
            {
                var assetId = Guid.NewGuid();
                var sessions = site.Resolve<ISessionService>();
                var session = sessions.CreateSession(site.CustomerId, assetId);
                session.AdditionalInfo["AppState"] = "AppRunning";
                sessions.SaveSessionAsync(session).Wait();
                cards.OnAction = id => Task.Run(() => SignedInSession(site, id));

                var notHid = site.Send(HttpMethod.Post, "hp/authentication/api/callback-operation/request",
                    Json(new { AgentContext = ContextId(site, assetId), TriggerName = "OXPd.Service.CallbackOperation.OtherTrigger" }));
                Assert.Equal("", notHid.Content.ReadAsStringAsync().Result.Replace("null", ""));

                var request = site.Send(HttpMethod.Post, "hp/authentication/api/callback-operation/request",
                    Json(new { AgentContext = ContextId(site, assetId), TriggerName = "OXPd.Service.CallbackOperation.HidReportEventTrigger" }));
                Assert.Equal(HttpStatusCode.OK, request.StatusCode);
                var operation = JObject.Parse(request.Content.ReadAsStringAsync().Result)["Operations"].Single();
                Assert.Equal("ReserveAuthenticationContext", (string)operation["ServiceOperation"]["MethodName"]);
                Assert.Equal("OXPd.Service.Authentication.IAuthenticationService", (string)operation["ServiceOperation"]["ServiceName"]);
                Assert.Equal("true", sessions.GetSessionAsync(assetId).Result.AdditionalInfo["SupportsHpCallbackOperations"]);

                site.Send(HttpMethod.Post, "hp/authentication/api/callback-operation/response", Json(new
                {
                    AgentContext = ContextId(site, assetId),
                    OperationResults = new[] { new { ServiceOperation = new { MethodName = "ReserveAuthenticationContext" }, ServiceOperationResult = "auth-context-1" } }
                }));
                var hpSession = HpSession.Convert(sessions.GetSessionAsync(assetId).Result);
                Assert.Equal("auth-context-1", hpSession.AuthenticationContextId);
                Assert.True(hpSession.IsUnlocked);
            }
        }

        [Fact]
        public void The_authentication_agent_unlocks_a_signed_in_device_and_locks_it_again_on_sign_out()
        {
            using (var site = new HpSite(b => b.RegisterInstance(new PendingCardLogin()).As<ICardEventActions>(), modules: new AuthenticationAutofacModule()))
            {
                var agent = site.Resolve<IAuthenticationAgentService>();
                var assetId = Guid.NewGuid();
                var contextId = ContextId(site, assetId);

                Assert.Equal(PrePromptResultCode.ContinueUnlocked, agent.GetPrePromptResult("auth-1", "en-US", contextId).resultCode);

                SignedInSession(site, assetId);
                var pre = agent.GetPrePromptResult("auth-1", "en-US", contextId);
                Assert.Equal(PrePromptResultCode.SuccessHideLoginPrompt, pre.resultCode);
                Assert.Equal("token-of-ann", pre.opaqueAuthenticationToken);
                var hpSession = HpSession.Convert(site.Resolve<ISessionService>().GetSessionAsync(assetId).Result);
                Assert.True(hpSession.IsUnlocked);
                Assert.Equal("auth-1", hpSession.AuthenticationContextId);
                Assert.Equal(PostPromptResultCode.Success, agent.GetPostPromptResult("auth-1", "en-US", contextId).resultCode);

                agent.SignOutNotification("auth-1", contextId);
                var signedOut = site.Resolve<ISessionService>().GetSessionAsync(assetId).Result;
                Assert.Null(signedOut.User.AccessToken);
                Assert.False(HpSession.Convert(signedOut).IsUnlocked);
                Assert.Equal(PostPromptResultCode.Cancel, agent.GetPostPromptResult("auth-1", "en-US", contextId).resultCode);
            }
        }

        [Fact]
        public void The_authorization_agent_takes_the_stores_permissions_or_removes_the_denied_ones()
        {
            var stored = new ConcurrentQueue<JObject>();
            var runtimeData = JsonConvert.SerializeObject(new { PermissionsAsJson = "[{\"id\":\"third-party-app\",\"name\":\"App\"}]", PermissionsHaveChanged = false });
            (int, string) DataService(HttpListenerRequest request, string body)
            {
                if (request.Url.AbsolutePath.StartsWith("/RuntimeData/asset/"))
                {
                    return (200, JsonConvert.SerializeObject(new { RuntimeData = runtimeData }));
                }
                if (request.Url.AbsolutePath == "/RuntimeData")
                {
                    stored.Enqueue(JObject.Parse(body));
                    return (200, "");
                }
                if (request.Url.AbsolutePath == "/permissions" && request.Headers["Authorization"] == "Bearer token-of-ann")
                {
                    return (200, "{\"Deny\":[\"Scan\",\"cedab422-33b3-4638-b6a1-604e54525215\"]}");
                }
                return (404, "");
            }

            using (var site = new HpSite(b => b.RegisterInstance(new PendingCardLogin()).As<ICardEventActions>(), imfp: DataService, inCloud: true,
                       modules: new Autofac.Module[] { new AuthenticationAutofacModule(), new HpPermissionsStoreWebApiAutofacModule() }))
            {
                var agent = site.Resolve<IAuthorizationAgentService>();
                var assetId = Guid.NewGuid();
                var contextId = ContextId(site, assetId);
                SignedInSession(site, assetId);
                var user = new UserAuthorizationData { opaqueAuthenticationToken = "token-of-ann", userName = "ann" };

                site.Environment.UsePermissionsStore = false;
                var allowed = agent.AuthorizeUser(user, contextId).userPermissionSet;
                Assert.DoesNotContain("b8460c9e-43c8-4290-a0f8-8ce450867f09", allowed);
                Assert.DoesNotContain("cedab422-33b3-4638-b6a1-604e54525215", allowed);
                Assert.Contains("44aa632b-cfa3-4c10-8cab-697a9bef610b", allowed);

                site.Environment.UsePermissionsStore = true;
                var fromStore = agent.AuthorizeUser(user, contextId).userPermissionSet;
                Assert.Contains("third-party-app", fromStore);
                Assert.DoesNotContain("b8460c9e-43c8-4290-a0f8-8ce450867f09", fromStore);

                agent.ChangeNotification(new ChangeNotificationEventData { changeNotificationEventCode = "PermissionsChanged" }, contextId);
                var saved = Assert.Single(stored);
                var flagged = JObject.Parse((string)saved["RuntimeData"]);
                Assert.True((bool)flagged["PermissionsHaveChanged"]);
                Assert.Contains("third-party-app", (string)flagged["PermissionsAsJson"]);
                Assert.Equal(assetId, (Guid)saved["AssetId"]);
                Assert.Equal(site.CustomerId, (Guid)saved["CustomerId"]);
            }
        }

        [Fact]
        public void A_directory_user_lookup_that_finds_no_user_returns_false_as_its_result_says()
        {
            var ldap = new LdapHelper();

            Assert.False(ldap.GetUserDetails("ann", "secret", out var byName));
            Assert.False(byName.Success);
            Assert.Null(byName.User);
            Assert.False(ldap.GetUserDetails("04A1B2C3", out var byCard));
            Assert.False(byCard.Success);
        }
    }
}
