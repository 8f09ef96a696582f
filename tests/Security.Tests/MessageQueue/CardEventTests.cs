using System;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces;
using Mps.Client.Mfp.MessageQueue.Implementation;
using Mps.Client.Mfp.MessageQueue.Interfaces;
using Mps.Client.Mfp.Service.Commons.Constants;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Security.Tests.SignalRHost;
using Xunit;

namespace Security.Tests.MessageQueue
{
    [Collection("SignalR host")]
    public class CardEventTests
    {
        private static CardReaderEvent Event(string type, Guid asset, Guid customer, string cardId = null, string uiType = null)
            => new CardReaderEvent { EventType = type, AssetId = asset, CustomerId = customer, CardId = cardId, UiType = uiType, DeviceIpAddress = "127.0.0.1" };

        [Fact]
        public void OnSite_ChildServicesAreTheQueueListenerAndOnePushService()
        {
            using (var site = new QueueSite())
            {
                Assert.IsType<CardEventInMemoryQueue>(site.Container.Resolve<ICardEventQueueWriter>());
                Assert.Same(site.Container.Resolve<ICardEventQueueWriter>(), site.Container.Resolve<Mps.Client.Mfp.Service.Commons.Interfaces.ICardReaderInitializedHandler>());
                Assert.Single(site.Children.OfType<Mps.Client.Mfp.MessageQueue.QueueListeningService>());
                Assert.Same(site.Container.Resolve<ICardEventActions>(), site.Children.OfType<MfpClientPushService>().Single());
            }
        }

        [Fact]
        public async Task CardSwipe_SignsTheCardsUserIn_AndPushesToTheDevice_ASecondSwipeSignsOut()
        {
            using (var site = new QueueSite())
            using (var device = site.Device())
            {
                Guid asset = Guid.NewGuid(), customer = Guid.NewGuid();
                await device.ConnectAsync($"DeviceId={asset}&CustomerId={customer}");
                var queue = site.Container.Resolve<ICardEventQueueWriter>();

                queue.Write(Event("CardSwipe", asset, customer, QueueSite.KnownCard));

                var signIn = (await device.WaitForAsync("ProcessCardSwipe")).Single();
                Assert.Equal("alice", (string)signIn["A"][0]["Username"]);
                Assert.Equal(QueueSite.KnownCard, (string)signIn["A"][0]["CardId"]);
                Assert.Equal("token-" + QueueSite.KnownCard, (string)signIn["A"][1]["AccessToken"]);
                Assert.Equal((int)CardReaderStatusCode.Success, (int)signIn["A"][2]);
                var session = await site.Container.Resolve<ISessionService>().GetSessionAsync(asset);
                Assert.Equal("alice", session.User.Username);

                queue.Write(Event("CardSwipe", asset, customer, QueueSite.KnownCard));

                var signOut = (await device.WaitForAsync("ProcessCardSwipe", 2)).Last();
                Assert.Null((string)signOut["A"][0]["Username"]);
                Assert.Equal((int)CardReaderStatusCode.AuthenticationFailed, (int)signOut["A"][2]);
                Assert.Null((await site.Container.Resolve<ISessionService>().GetSessionAsync(asset)).User.AccessToken);
                // The signed-out user's token and e-mail are kept for the jobs that finish after the sign-out.
                var hp = site.Container.Resolve<System.Collections.Generic.IEnumerable<IVendorSpecificUserMetadataProvider>>().Single(p => p.SupportsVendor("HP"));
                Assert.Equal(("token-" + QueueSite.KnownCard, "alice@example.test"), await hp.GetVendorSpecificHandler().GetValidUserSessionDataAsync("alice", asset));
            }
        }

        [Fact]
        public async Task CardSwipeWithoutCardId_TellsTheDeviceCardNotPresent()
        {
            using (var site = new QueueSite())
            using (var device = site.Device())
            {
                Guid asset = Guid.NewGuid(), customer = Guid.NewGuid();
                await device.ConnectAsync($"DeviceId={asset}&CustomerId={customer}");

                site.Container.Resolve<ICardEventQueueWriter>().Write(Event("CardSwipe", asset, customer, ""));

                var push = (await device.WaitForAsync("ProcessCardSwipe")).Single();
                Assert.Equal((int)CardReaderStatusCode.CardNotPresent, (int)push["A"][2]);
                Assert.DoesNotContain(site.Auth.Calls, c => c.Item1 == "GetAccessTokenForCardAsync");
            }
        }

        [Fact]
        public async Task SwipeOnAFourLineDevice_ReleasesTheCardsJobs_WithoutSignIn()
        {
            using (var site = new QueueSite())
            using (var device = site.Device())
            {
                Guid asset = Guid.NewGuid(), customer = Guid.NewGuid();
                await device.ConnectAsync($"DeviceId={asset}&CustomerId={customer}");

                site.Container.Resolve<ICardEventQueueWriter>().Write(Event("CardSwipe", asset, customer, QueueSite.KnownCard, "WJ40"));

                var until = DateTime.UtcNow.AddSeconds(10);
                while (!site.Jobs.Calls.Any(c => c.Item1 == "ReleaseAllJobsAsync") && DateTime.UtcNow < until)
                {
                    await Task.Delay(50);
                }
                var release = site.Jobs.Calls.Single(c => c.Item1 == "ReleaseAllJobsAsync");
                Assert.Equal("token-" + QueueSite.KnownCard, ((Evritro.Rest.AccessToken)release.Item2[0]).AccessToken);
                Assert.Equal(asset, ((Evritro.Mps.SecurePullPrint.iMFP.DataService.Models.ReleaseAllJobsRequest)release.Item2[1]).AssetId);
                Assert.Empty(await device.WaitForAsync("ProcessCardSwipe", seconds: 1));
                Assert.Null(await site.Container.Resolve<ISessionService>().GetSessionAsync(asset));
            }
        }

        [Fact]
        public async Task ReaderAttached_IsInitialisedOnTheDevice_AndTheDevicesReplyThroughTheHubCompletesItOnce()
        {
            using (var site = new QueueSite())
            using (var device = site.Device())
            {
                Guid asset = Guid.NewGuid(), customer = Guid.NewGuid();
                await device.ConnectAsync($"DeviceId={asset}&CustomerId={customer}");

                site.Container.Resolve<ICardEventQueueWriter>().Write(Event("CardReaderAttached", asset, customer));

                var initialize = (await device.WaitForAsync("InitializeCardReader")).Single();
                var answer = await device.InvokeAsync("CardReaderInitialized", (string)initialize["A"][0], customer, asset);
                Assert.Null(answer["E"]);

                // The reply completes the pending initialization, whose callback reaches the queue once more and stops there.
                int Completions() => site.Log.Lines.Count(l => l.Contains("Processing Completed CardReaderAttached for asset " + asset));
                var until = DateTime.UtcNow.AddSeconds(10);
                while (Completions() < 2 && DateTime.UtcNow < until)
                {
                    await Task.Delay(50);
                }
                await Task.Delay(500);
                Assert.Equal(2, Completions());
            }
        }
    }
}
