using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Autofac;
using ElteLix.Mps.Client.Mfp.Types;
using Evritro.Rest;
using Mps.Client.Mfp.Service.Commons.Constants;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.SignalRHost.Interfaces;
using Xunit;

namespace Security.Tests.SignalRHost
{
    [Collection("SignalR host")]
    public class DeviceHubTests
    {
        [Fact]
        public async Task Device_JoinsItsGroups_GetsVersion_AndReceivesOnlyItsOwnCardSwipe()
        {
            using (var site = new SignalRSite())
            using (var device = site.Device())
            using (var other = site.Device())
            {
                Guid asset = Guid.NewGuid(), customer = Guid.NewGuid();
                await device.ConnectAsync($"DeviceId={asset}&CustomerId={customer}");
                await other.ConnectAsync($"DeviceId={Guid.NewGuid()}&CustomerId={customer}");

                Assert.Equal("9.8.7", (string)(await device.WaitForAsync("ProcessApplicationVersion")).Single()["A"][0]);

                var transmitter = site.Container.Resolve<ICardSwipeTransmitter>();
                bool alive = transmitter.TransmitCardSwipe(asset, new SppCredentials { Username = "alice", CardId = "card-1" },
                    new AccessToken { AccessToken = "user-token" }, CardReaderStatusCode.Success);

                Assert.True(alive);
                var swipe = (await device.WaitForAsync("ProcessCardSwipe")).Single();
                Assert.Equal("alice", (string)swipe["A"][0]["Username"]);
                Assert.Equal("user-token", (string)swipe["A"][1]["AccessToken"]);
                Assert.Equal((int)CardReaderStatusCode.Success, (int)swipe["A"][2]);
                Assert.Empty(await other.WaitForAsync("ProcessCardSwipe", seconds: 2));
            }
        }

        [Fact]
        public async Task FailoverFlag_GoesToTheCustomersDevices_OrToAll()
        {
            ISettingsChangeSubscriber subscriber = null;
            using (var site = new SignalRSite())
            using (var first = site.Device())
            using (var second = site.Device())
            {
                site.Settings.On("RegisterSubscriber", a => { subscriber = (ISettingsChangeSubscriber)a[0]; return null; })
                    .On("GetSecurePrintFailoverForcedAsync", a => true);
                site.SppEnvironment.On("get_SecurePrintFailoverForced", _ => false);
                Guid customer = Guid.NewGuid(), otherCustomer = Guid.NewGuid();
                await first.ConnectAsync($"DeviceId={Guid.NewGuid()}&CustomerId={customer}");
                await second.ConnectAsync($"DeviceId={Guid.NewGuid()}&CustomerId={otherCustomer}");

                // a device reports the change through the hub
                var answer = await first.InvokeAsync("SecurePrintFailoverForcedChanged", customer, true);
                Assert.Null(answer["E"]);
                Assert.True((bool)(await first.WaitForAsync("ProcessSecurePrintFailoverForced")).Single()["A"][0]);
                Assert.Empty(await second.WaitForAsync("ProcessSecurePrintFailoverForced", seconds: 2));

                // the settings service reports a change: the helper (created with the hub) forwards it
                Assert.NotNull(subscriber);
                subscriber.NotifyAll();
                Assert.False((bool)(await second.WaitForAsync("ProcessSecurePrintFailoverForced")).Single()["A"][0]);
                Assert.Equal(2, (await first.WaitForAsync("ProcessSecurePrintFailoverForced", 2)).Count);
            }
        }

        [Fact]
        public async Task InTheCloud_ConnectionTokensAreProtectedWithTheSharedKey()
        {
            using (var site = new SignalRSite(cloud: true))
            using (var device = site.Device())
            {
                Guid asset = Guid.NewGuid();
                await device.ConnectAsync($"DeviceId={asset}&CustomerId={Guid.NewGuid()}");

                Assert.NotEqual(device.ConnectionId, device.ConnectionToken);
                Assert.Equal(HttpStatusCode.Forbidden, (await new DeviceClientToken(device, device.ConnectionId).PollAsync()).StatusCode);

                site.Container.Resolve<ICardSwipeTransmitter>().TransmitInterlockNotification(asset);
                Assert.Single(await device.WaitForAsync("ProcessInterlockNotification"));
            }
        }

        [Fact]
        public async Task WithTheRedisBackplane_PushesTravelThroughRedis()
        {
            using (var redis = new RedisServer())
            using (var site = new SignalRSite(configure: e => { e.UseRedisBackplane = true; e.BackplaneConnectionString = redis.Configuration; }))
            using (var device = site.Device())
            {
                Guid asset = Guid.NewGuid();
                await device.ConnectAsync($"DeviceId={asset}&CustomerId={Guid.NewGuid()}");
                Assert.Single(await device.WaitForAsync("ProcessApplicationVersion"));

                redis.Dispose();
                Assert.False(site.Container.Resolve<ICardSwipeTransmitter>().TransmitCardSwipe(asset, new SppCredentials(), null, null));
            }
        }

        private sealed class DeviceClientToken
        {
            private readonly DeviceClient _device;
            private readonly string _token;

            public DeviceClientToken(DeviceClient device, string token)
            {
                _device = device;
                _token = token;
            }

            public Task<System.Net.Http.HttpResponseMessage> PollAsync()
            {
                using (var http = new System.Net.Http.HttpClient())
                {
                    return Task.FromResult(http.GetAsync(_device.Endpoint + "/poll?connectionToken=" + Uri.EscapeDataString(_token)).Result);
                }
            }
        }
    }
}
