using System;
using System.Threading;
using System.Threading.Tasks;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces;
using Mps.Client.Mfp.MessageQueue.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using StackExchange.Redis;

namespace Mps.Client.Mfp.MessageQueue.Implementation
{
    /// <summary>
    /// Cloud listener: card events (raw CardReaderEvent JSON) and push messages (JSON carrying their
    /// MessageType) arrive on the Redis card events channel; interlock completions of any instance
    /// arrive on its completion channel.
    /// </summary>
    public class RedisPubSubPushEventListener : IEventListener, IEventPublisher
    {
        private readonly ISubscriber _subscriber;
        private readonly IRedisEnvironment _env;
        private readonly ILogProvider _logger;
        private readonly IRedisPushEventPublisher _publisher;
        private readonly object _stateLock = new object();
        private bool _isStarted;

        public event EventHandler<IPushMessage> EventReceived;
        public event EventHandler<InterlockCompletedEventArgs> InterlockCompleted;

        public RedisPubSubPushEventListener(IConnectionMultiplexer redis, IRedisEnvironment env, ILogProvider logger, IRedisPushEventPublisher publisher)
        {
            _subscriber = redis.GetSubscriber();
            _env = env;
            _logger = logger;
            _publisher = publisher;
        }

        public async Task StartAsync(CancellationToken token)
        {
            lock (_stateLock)
            {
                if (_isStarted)
                {
                    return;
                }
                _isStarted = true;
            }

            await _subscriber.SubscribeAsync(RedisChannel.Literal(_env.ChannelName), (channel, value) => OnPushMessage(value));
            await _subscriber.SubscribeAsync(RedisPushEventPublisher.CompletionChannel(_env), (channel, value) => OnInterlockCompletion(value));

            _logger.Runtime.Log(Vendor.PSCS, $"RedisPubSubPushEventListener started - listening on {_env.ChannelName}");
        }

        public void Stop()
        {
            lock (_stateLock)
            {
                if (!_isStarted)
                {
                    return;
                }
                _isStarted = false;
            }

            _subscriber.Unsubscribe(RedisChannel.Literal(_env.ChannelName));
            _subscriber.Unsubscribe(RedisPushEventPublisher.CompletionChannel(_env));
            _logger.Runtime.Log(Vendor.PSCS, "RedisPubSubPushEventListener stopped");
        }

        public Task PublishInterlockCompletionAsync(InterlockCompletionMessage completionMessage)
        {
            return _publisher.PublishInterlockCompletionAsync(completionMessage);
        }

        private void OnPushMessage(RedisValue value)
        {
            var methodName = nameof(RedisPubSubPushEventListener) + "." + nameof(OnPushMessage);
            try
            {
                var json = JObject.Parse(value);
                IPushMessage message;
                switch ((string)json["MessageType"])
                {
                    case "QrApproval":
                        message = json.ToObject<QrApprovalPushMessage>();
                        break;
                    case "DisplayMessage":
                        message = json.ToObject<DisplayPushMessage>();
                        break;
                    default:
                        message = new CardEventPushMessage(json.ToObject<CardReaderEvent>(), (string)null);
                        break;
                }

                EventReceived?.Invoke(this, message);
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.PSCS, ex, $"[{methodName}] Unable to handle message from {_env.ChannelName}");
            }
        }

        private void OnInterlockCompletion(RedisValue value)
        {
            var methodName = nameof(RedisPubSubPushEventListener) + "." + nameof(OnInterlockCompletion);
            try
            {
                var completion = JsonConvert.DeserializeObject<InterlockCompletionMessage>(value);
                InterlockCompleted?.Invoke(this, new InterlockCompletedEventArgs(completion));
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.PSCS, ex, $"[{methodName}] Unable to handle interlock completion");
            }
        }
    }
}
