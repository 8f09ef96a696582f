// Stand-in for Microsoft.AspNet.SignalR.StackExchangeRedis: scale-out of hub sends over a Redis pub/sub channel, so every host delivers them to its own connections.
using System;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR.Infrastructure;
using Newtonsoft.Json.Linq;
using StackExchange.Redis;

namespace Microsoft.AspNet.SignalR
{
    public class RedisScaleoutConfiguration
    {
        public RedisScaleoutConfiguration(string connectionString, string eventKey)
        {
            ConnectionString = connectionString ?? throw new ArgumentNullException(nameof(connectionString));
            EventKey = eventKey ?? throw new ArgumentNullException(nameof(eventKey));
        }

        public string ConnectionString { get; }

        public string EventKey { get; }
    }

    public static class DependencyResolverRedisExtensions
    {
        public static IDependencyResolver UseStackExchangeRedis(this IDependencyResolver resolver, RedisScaleoutConfiguration configuration)
        {
            var manager = (ConnectionManager)resolver.Resolve<IConnectionManager>();
            manager.Bus?.Dispose();
            manager.Bus = new RedisScaleoutBus(configuration, manager);
            return resolver;
        }
    }

    internal sealed class RedisScaleoutBus : IScaleoutBus
    {
        private readonly ConnectionMultiplexer _redis;
        private readonly RedisChannel _channel;

        public RedisScaleoutBus(RedisScaleoutConfiguration configuration, ConnectionManager manager)
        {
            var options = ConfigurationOptions.Parse(configuration.ConnectionString);
            options.AbortOnConnectFail = false;
            _redis = ConnectionMultiplexer.Connect(options);
            _channel = RedisChannel.Literal(configuration.EventKey);
            _redis.GetSubscriber().Subscribe(_channel, (channel, value) => manager.Deliver(JObject.Parse(value)));
        }

        public Task Publish(JObject envelope)
        {
            return _redis.GetSubscriber().PublishAsync(_channel, envelope.ToString(Newtonsoft.Json.Formatting.None));
        }

        public void Dispose()
        {
            _redis.Dispose();
        }
    }
}
