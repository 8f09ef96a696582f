using System;
using System.Threading.Tasks;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Mps.Client.Mfp.MessageQueue.Interfaces;
using Newtonsoft.Json;
using StackExchange.Redis;

namespace Mps.Client.Mfp.MessageQueue.Implementation
{
    /// <summary>
    /// Publishes interlock completions on the card events channel's completion channel, so every
    /// instance stops retrying the messages one instance actioned.
    /// </summary>
    public class RedisPushEventPublisher : IRedisPushEventPublisher
    {
        private readonly ISubscriber _subscriber;
        private readonly IRedisEnvironment _env;
        private readonly ILogProvider _logger;

        public RedisPushEventPublisher(IConnectionMultiplexer redis, IRedisEnvironment env, ILogProvider logger)
        {
            _subscriber = redis.GetSubscriber();
            _env = env;
            _logger = logger;
        }

        internal static RedisChannel CompletionChannel(IRedisEnvironment env) => RedisChannel.Literal(env.ChannelName + ":interlock-completion");

        public async Task PublishInterlockCompletionAsync(InterlockCompletionMessage completionMessage)
        {
            var methodName = nameof(RedisPushEventPublisher) + "." + nameof(PublishInterlockCompletionAsync);

            var receivers = await _subscriber.PublishAsync(CompletionChannel(_env), JsonConvert.SerializeObject(completionMessage));

            _logger.Runtime.LogVerbose(Vendor.PSCS,
                $"[{methodName}] Published interlock completion for asset {completionMessage.AssetId} ({completionMessage.MessageCount} message(s)), Subscribers: {receivers}");
        }
    }
}
