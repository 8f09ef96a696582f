using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces;
using Mps.Client.Mfp.MessageQueue;
using Mps.Client.Mfp.MessageQueue.Implementation;
using Mps.Client.Mfp.MessageQueue.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.SignalRHost.Implementation;
using Newtonsoft.Json;
using Security.Tests.SignalRHost;
using StackExchange.Redis;
using Xunit;

namespace Security.Tests.MessageQueue
{
    [Collection("SignalR host")]
    public class PushServiceTests
    {
        private static DisplayPushMessage Display(Guid asset, string title)
            => new DisplayPushMessage(asset, new DisplayPayload { Title = title, Body = "body", Severity = "info" });

        [Fact]
        public async Task PushMessage_PokesTheDeviceAtOnceThenWithBackoff_UntilTheDeviceActionsIt()
        {
            using (var site = new QueueSite())
            using (var device = site.Device())
            {
                Guid asset = Guid.NewGuid();
                await device.ConnectAsync($"DeviceId={asset}&CustomerId={Guid.NewGuid()}");
                var listener = site.Container.Resolve<ILocalPushEventListener>();
                var actions = site.Container.Resolve<ICardEventActions>();
                var clock = Stopwatch.StartNew();

                await listener.DeliverPushMessageAsync(Display(asset, "Hello"));
                await listener.DeliverPushMessageAsync(Display(asset, "Hello")); // duplicate: no second retry loop

                Assert.Single(await device.WaitForAsync("ProcessInterlockNotification"));
                Assert.True(actions.HasPendingMessages(asset));
                Assert.Equal(2, (await device.WaitForAsync("ProcessInterlockNotification", 2)).Count);
                Assert.InRange(clock.ElapsedMilliseconds, 900, 2400); // second poke 1 s after the first, third not before 2.5 s

                var results = await actions.ActionAllForAssetAsync(asset);

                var result = Assert.Single(results);
                Assert.Equal("DisplayMessage", result["eventType"]);
                Assert.Equal("Hello", ((Dictionary<string, object>)result["data"])["Title"]);
                Assert.False(actions.HasPendingMessages(asset));
                await Task.Delay(2500);
                Assert.Equal(2, (await device.WaitForAsync("ProcessInterlockNotification", 3, seconds: 1)).Count);
            }
        }

        [Fact]
        public async Task FourLineSwipe_IsHandledByReleasingJobs_WithoutPokingTheDevice()
        {
            using (var site = new QueueSite())
            using (var device = site.Device())
            {
                Guid asset = Guid.NewGuid(), customer = Guid.NewGuid();
                await device.ConnectAsync($"DeviceId={asset}&CustomerId={customer}");

                await site.Container.Resolve<ILocalPushEventListener>().BroadcastCardEventAsync(new CardReaderEvent
                {
                    EventType = "CardSwipe", AssetId = asset, CustomerId = customer, CardId = QueueSite.KnownCard, UiType = "WJ40"
                });

                var until = DateTime.UtcNow.AddSeconds(10);
                while (!site.Jobs.Calls.Any(c => c.Item1 == "ReleaseAllJobsAsync") && DateTime.UtcNow < until)
                {
                    await Task.Delay(50);
                }
                Assert.Single(site.Jobs.Calls, c => c.Item1 == "ReleaseAllJobsAsync");
                Assert.Empty(await device.WaitForAsync("ProcessInterlockNotification", seconds: 2));
                Assert.False(site.Container.Resolve<ICardEventActions>().HasPendingMessages(asset));
            }
        }

        private sealed class Instance : IDisposable
        {
            private readonly ConnectionMultiplexer _redis;

            public Instance(RedisServer server)
            {
                _redis = ConnectionMultiplexer.Connect(server.Configuration);
                var env = new LocalRedisEnvironment();
                var log = new TestLog();
                var listener = new RedisPubSubPushEventListener(_redis, env, log, new RedisPushEventPublisher(_redis, env, log));
                var actioners = new IPushMessageActioner[] { new DisplayMessageActioner() };
                var execution = new Fake<IExecutionEnvironment>().Object;
                Service = new MfpClientPushService(new[] { listener }, new[] { listener }, new PushMessageCache(log), actioners,
                    new PushMessageNotifier(new Transmitter(execution), log, actioners), new MessageQueueMetrics(), log);
                Service.Start();
                Publisher = new RedisCardEventPublisher(_redis, env, log);
                Channel = env.ChannelName;
            }

            public MfpClientPushService Service { get; }
            public RedisCardEventPublisher Publisher { get; }
            public string Channel { get; }
            public ISubscriber Subscriber => _redis.GetSubscriber();

            public void Dispose()
            {
                Service.Dispose();
                _redis.Dispose();
            }
        }

        private static async Task<bool> Eventually(Func<bool> condition)
        {
            var until = DateTime.UtcNow.AddSeconds(10);
            while (!condition() && DateTime.UtcNow < until)
            {
                await Task.Delay(50);
            }
            return condition();
        }

        [Fact]
        public async Task InTheCloud_RedisCarriesPushMessagesToEveryInstance_AndOneInstancesActioningStopsTheOthers()
        {
            using (var redis = new RedisServer())
            using (var first = new Instance(redis))
            using (var second = new Instance(redis))
            {
                Guid asset = Guid.NewGuid(), attachedAsset = Guid.NewGuid();
                await Task.Delay(300); // subscriptions are made on start, in the background

                await first.Subscriber.PublishAsync(RedisChannel.Literal(first.Channel), JsonConvert.SerializeObject(Display(asset, "From the cloud")));
                await first.Publisher.PublishCardEventAsync(new CardReaderEvent { EventType = "CardReaderAttached", AssetId = attachedAsset, CustomerId = Guid.NewGuid() });

                Assert.True(await Eventually(() => first.Service.HasPendingMessages(asset) && second.Service.HasPendingMessages(asset)));
                Assert.True(await Eventually(() => first.Service.HasPendingMessages(attachedAsset) && second.Service.HasPendingMessages(attachedAsset)));

                var results = await first.Service.ActionAllForAssetAsync(asset);

                Assert.Equal("From the cloud", ((Dictionary<string, object>)Assert.Single(results)["data"])["Title"]);
                Assert.True(await Eventually(() => !second.Service.HasPendingMessages(asset)));
                Assert.True(second.Service.HasPendingMessages(attachedAsset));
            }
        }
    }
}
