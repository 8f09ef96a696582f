/*
 * Publishes card reader events to a Redis pub/sub channel as Json.NET-serialized text. The
 * subscriber handle is taken once from the connection multiplexer in the constructor. The channel
 * name is read from the injected environment on every publish.
 */
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.Threading.Tasks;
using StackExchange.Redis;
using Newtonsoft.Json;
using Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces;
using Mps.Client.Mfp.MessageQueue.Interfaces;

namespace Mps.Client.Mfp.MessageQueue.Implementation
{
    /// <summary>
    /// Redis Pub/Sub publisher for card events.
    /// Publishes events from AccessoriesCallbackHandler to Redis channel.
    /// </summary>
    public class RedisCardEventPublisher : IRedisCardEventPublisher
    {
        private readonly ISubscriber _subscriber;
        private readonly IRedisEnvironment _env;
        private readonly ILogProvider _logger;

        public RedisCardEventPublisher(
            IConnectionMultiplexer redis,
            IRedisEnvironment env,
            ILogProvider logger)
        {
            _subscriber = redis.GetSubscriber();
            _env = env;
            _logger = logger;
        }

        public async Task PublishCardEventAsync(CardReaderEvent cardReaderEvent)
        {
            var methodName = nameof(RedisCardEventPublisher) + "." + nameof(PublishCardEventAsync);

            try
            {
                var serialized = JsonConvert.SerializeObject(cardReaderEvent);
                
                // PublishAsync returns how many subscribers received the message; zero means none
                // were listening, which is only logged and not treated as an error.
                var result = await _subscriber.PublishAsync(
                    _env.ChannelName,
                    serialized);

                _logger.Runtime.LogVerbose(Vendor.PSCS, 
                    $"[{methodName}] Published card event to Redis for asset {cardReaderEvent.AssetId}, " +
                    $"EventType: {cardReaderEvent.EventType}, Subscribers: {result}");
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.PSCS, ex, 
                    $"[{methodName}] Failed to publish card event to Redis for asset {cardReaderEvent.AssetId}");
                // The failure is logged and then rethrown, so the caller still sees that the event
                // was not published.
                throw;
            }
        }
    }
}
