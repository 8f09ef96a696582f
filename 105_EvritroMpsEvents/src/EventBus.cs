using Newtonsoft.Json;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;
using System;
using System.Collections.Generic;
using System.Text;

namespace Evritro.Mps.Events
{
    public class EventBus : IEventBus
    {
        public const string ExchangeName = "MpsEvents";
        public const string ExchangeType = "topic";

        // Setting this property on messages to Persistent - which will store it on disk,
        // and if Rabbit fails they don't get lost.
        private IBasicProperties BasicProperties;

        private readonly object _channelsLock = new object();

        private readonly object _publishChannelLock = new object();

        private readonly object _initializedLock = new object();

        private readonly RabbitMqConfig _rabbitMqConfig;

        private IConnection _connection;

        private readonly List<IModel> _channels;

        private IModel _publishChannel;

        private bool _initialized;

        public EventBus(RabbitMqConfig rabbitMqConfig)
        {
            _rabbitMqConfig = rabbitMqConfig ?? throw new ArgumentNullException(nameof(rabbitMqConfig));
            _channels = new List<IModel>();
        }

        public void Dispose()
        {
            TeardownConnectionNoThrow();
        }

        public void Publish<T>(T evt) where T : class
        {
            if (evt == null) throw new ArgumentNullException(nameof(evt));

            // Computed before EnsureInitialized, so an invalid event type fails without opening a
            // connection.
            string routingKey = RoutingKey.For<T>();
            string json = JsonConvert.SerializeObject(evt);

            // Initialize event bus connection, channel and exchange
            EnsureInitialized();

            /* It's not recommended to share a channel between threads, because they get chunks of bytes
             * at a time, whereas channel-consumption expects to read entire methods.
             * https://www.rabbitmq.com/dotnet-api-guide.html */
            lock (_publishChannelLock)
            {
                // The publish channel is created lazily and reused under _publishChannelLock.
                // Teardown nulls it, so the next publish gets a fresh channel.
                if (_publishChannel == null)
                {
                    _publishChannel = CreateChannel();
                    BasicProperties = NewBasicProperties(_publishChannel);
                }

                _publishChannel.BasicPublish(
                    exchange: ExchangeName,
                    routingKey: routingKey,
                    basicProperties: BasicProperties,
                    body: Encoding.UTF8.GetBytes(json));
            }
        }

        public void SubscribeForBroadcast<T>(string serviceName, Action<T> action, string hostName = null)
            where T : class
        {
            if (string.IsNullOrWhiteSpace(serviceName))
                throw new ArgumentException($"{nameof(serviceName)} cannot be null or whitespace", nameof(serviceName));

            if (action == null)
                throw new ArgumentNullException(nameof(action));

            /* Queue names are limited to 255 bytes; routing keys are limited to 255 bytes:
             * https://www.rabbitmq.com/spec.html
             * This limitation is to keep other elements within max frame size in tact.
             * 
             * Long queue names don't get truncated, they throw an exception:
             * https://jira.atlassian.com/browse/MULE-9885
             * 
             * This application will (when misconfigured) only come near those numbers. As of here, the
             * longest service name might be 16 chars, and the longest value the hex sha1 hash
             * could be is 40 chars, so we're talking double-digit chars at worst. Nowhere
             * near the limits */
            var scope = BroadcastSubscriberScope.From(serviceName, hostName);
            string queueName = $"MpsEventQueue-{scope}";

            // The broadcast queue is per host, so every host gets its own copy. It is non-durable
            // and auto-deleted, and x-expires removes it after 300000 ms (5 minutes) unused.
            // Events published while a host is away longer than that are lost to it.
            SubscribeInternal(
                action: action,
                queueName: queueName,
                durable: false /* Not shareable queue by name */,
                exclusive: false /* Not exclusive to creator's connection */,
                autoDelete: true /* Can be cleaned up on disconnect */,
                arguments: new Dictionary<string, object>
                {
                    { "x-expires", 300000 /* 5 minutes in milliseconds */ }
                });
        }

        public void SubscribeForSingleDelivery<T>(string serviceName, Action<T> action, string eventName = null)
            where T : class
        {
            if (string.IsNullOrWhiteSpace(serviceName))
                throw new ArgumentException($"{nameof(serviceName)} cannot be null or whitespace", nameof(serviceName));

            if (action == null)
                throw new ArgumentNullException(nameof(action));

            /* Queue names are limited to 255 bytes; routing keys are limited to 255 bytes:
             * https://www.rabbitmq.com/spec.html
             * This limitation is to keep other elements within max frame size in tact.
             * 
             * Long queue names don't get truncated, they throw an exception:
             * https://jira.atlassian.com/browse/MULE-9885
             * 
             * This application will (when misconfigured) only come near those numbers. As of here, the
             * longest service name might be 16 chars, and the longest value the hex sha1 hash
             * could be is 40 chars, so we're talking double-digit chars at worst. Nowhere
             * near the limits */
            var scope = SingleDeliverySubscriberScope.From<T>(serviceName, eventName);
            string queueName = $"MpsEventQueue-SingleDelivery-{scope}";

            // The single-delivery queue name has no host part, so all hosts share one durable
            // queue and compete for each message. The queue also survives a broker restart.
            SubscribeInternal(
                action: action,
                queueName: queueName,
                durable: true /* Outlive restarting / shareable queue by name */,
                exclusive: false /* Not exclusive to creator's connection */,
                autoDelete: false /* Not deleted on disconnect */);
        }

        private void SubscribeInternal<T>(
            Action<T> action,
            string queueName,
            bool durable,
            bool exclusive,
            bool autoDelete,
            IDictionary<string, object> arguments = null) where T : class
        {
            // Checks characters, not bytes. This matches the 255-byte limit only while the name is
            // ASCII.
            if (queueName.Length > 255)
                throw new EventsException($"Queue name is longer than 255 byte maximum: {queueName}");

            // Calculate routing key to forward relevant messages onto this queue
            string routingKey = RoutingKey.For<T>();

            // Initialize event bus connection, channel and exchange
            EnsureInitialized();

            // Created before the try so that any failure below can remove it from the tracked list
            // and dispose it.
            IModel channel = CreateChannel();

            try
            {
                try
                {
                    channel.QueueDeclare(
                        queue: queueName,
                        durable: durable,
                        exclusive: exclusive,
                        autoDelete: autoDelete,
                        arguments: arguments);
                }
                catch (Exception exception)
                {
                    throw new EventsException("Subscribe failed at QueueDeclare", exception);
                }
                // Stray empty statement. It has no effect.
                ;

                try
                {
                    channel.QueueBind(
                        queue: queueName,
                        exchange: ExchangeName,
                        routingKey: routingKey);
                }
                catch (Exception exception)
                {
                    throw new EventsException("Subscribe failed at QueueBind", exception);
                }

                /* While events can raise faults within this callback, and they'll be swallowed, we can't protected
                 * against faults in BasicAck and BasicNack.
                 * 
                 * At the BasicConsume are two possibilities of faults:
                 * a) A local fault, which is localized to this channel, or
                 * b) a protocol fault, which affects the entire connection.
                 * 
                 * We expect the subscriber to own it's channel, so we won't bother protecting against (a), since they
                 * can clean up their own (local) mess.
                 * 
                 * For (b), the fault has already happened before handing control off to the Action below. If recovery
                 * is enabled, then we must use the same channel to register every subscriber. The recovery system will
                 * then re-establish our subscribers onto a new connection after recovery.  The simplest approach is to
                 * try to catch these faults and rethrow wrapped faults to include the RabbitMQ config (e.g. "host:port;
                 * username=rabbit-user-name"). */
                try
                {
                    // Each subscription owns one channel, and acks and nacks must go back on the
                    // channel that delivered the message. The lambda captures that channel for
                    // this reason.
                    var consumer = new EventingBasicConsumer(channel);

                    consumer.Received += (sender, args) =>
                    {
                        OnEventReceived(
                            sender,
                            args,
                            channel: channel,
                            action: action);
                    };

                    channel.BasicConsume(
                        consumer: consumer,
                        queue: queueName,
                        autoAck: false /* Require explicit (n)acking */,
                        consumerTag: "" /* Use default server nanme */,
                        noLocal: false /* Recieve messages from this connection */,
                        exclusive: false /* Only this queue, but this covers it, because each queue has its own channel. */,
                        arguments: null /* Unused */);
                }
                catch (Exception exception)
                {
                    throw new EventsException("Subscribe failed at BasicConsume", exception);
                }
            }
            catch (Exception)
            {
                // Removes the half-configured channel from _channels before rethrowing, so a
                // failed subscribe leaves no tracked channel behind.
                TeardownChannelNoThrow(channel);
                throw;
            }
        }

        private void OnEventReceived<T>(
            object sender,
            BasicDeliverEventArgs args,
            IModel channel,
            Action<T> action)
        {
            // Deliveries that arrive after teardown has cleared the connection are dropped without
            // ack or nack, so the broker redelivers them once the channel closes.
            if (_connection == null) return;

            try
            {
                string message = Encoding.UTF8.GetString(args.Body.ToArray());
                T evt = JsonConvert.DeserializeObject<T>(message);

                // The handler runs before the ack, so a handler that throws leaves the message
                // unacknowledged and it is nacked below. This gives at-least-once delivery: a
                // handler can see the same event more than once.
                action(evt);

                channel.BasicAck(
                    deliveryTag: args.DeliveryTag,
                    multiple: false);
            }
            catch (Exception /* handling all faults, because unhandled events would break the
                              * eventing channel */ )
            {
                try
                {
                    // Requeue puts the message back on the queue. An event that always fails is
                    // redelivered over and over rather than dropped.
                    channel.BasicNack(
                        deliveryTag: args.DeliveryTag,
                        multiple: false,
                        requeue: true);
                }
                catch (Exception /* swallowing this fault, because NACK is a best attempt, and it could fault,
                                  * e.g. if connecting, where this channel is torn down. */ )
                { }
            }
        }

        public void EnsureInitialized()
        {
            lock (_initializedLock)
            {
                // Double initialization is prevented under _initializedLock. Teardown resets the
                // flag so that the next call reconnects.
                if (_initialized) return;

                ConnectionFactory connectionFactory = new ConnectionFactory
                {
                    HostName = _rabbitMqConfig.Host,
                    Port = _rabbitMqConfig.Port,
                    UserName = _rabbitMqConfig.Username,
                    Password = _rabbitMqConfig.Password,
                    /* ApplicationRecoveryEnabled is obsolete, but still working, because newer alternative doesn't work.
                     * https://github.com/rabbitmq/rabbitmq-dotnet-client/issues/432 */
                    AutomaticRecoveryEnabled = true,
                    TopologyRecoveryEnabled = true
                };

                try
                {
                    _connection = connectionFactory.CreateConnection();
                }
                catch (Exception exception)
                {
                    throw new EventsException(
                        $"Initialization failed at {nameof(connectionFactory.CreateConnection)} ({_rabbitMqConfig.LoggableConnectionString()})",
                        exception);
                }

                IModel channel;
                try
                {
                    channel = CreateChannel();
                }
                catch (Exception exception)
                {
                    // Without this teardown, a connection that cannot open a channel would stay
                    // open while _initialized stays false, and the next attempt would replace it.
                    TeardownConnectionNoThrow();
                    /* Wrapping the fault with more info that's already set by the RabbitMQ client, but missing
                     * config info. Including this info allows operators to understand the network faults a little
                     * better e.g. "javachannelexception host port username" */
                    throw new EventsException(
                        $"Initialization failed at {nameof(CreateChannel)} ({_rabbitMqConfig.LoggableConnectionString()})",
                        exception);
                }

                try
                {
                    channel.ExchangeDeclare(
                        exchange: ExchangeName,
                        type: ExchangeType,
                        durable: false,
                        autoDelete: false,
                        arguments: null);
                }
                catch (Exception exception)
                {
                    TeardownConnectionNoThrow();

                    throw new EventsException(
                        $"Initialization failed at {nameof(channel.ExchangeDeclare)} ({_rabbitMqConfig.LoggableConnectionString()})",
                        exception);
                }
                finally
                {
                    /* Declaring the exchange is the last configuration we're doing. We don't
                     * need the channel anymore after that. Any subsequent actions (publish and subscribe)
                     * will allocate their own channel. */
                    TeardownChannelNoThrow(channel);
                }

                // Set only after the exchange exists, so a publish or subscribe never runs against
                // an undeclared exchange.
                _initialized = true;
            }
        }

        private IModel CreateChannel()
        {
            if (_connection == null)
                throw new InvalidOperationException("Cannot create a channel when connection is null");

            // Tracked so that TeardownConnectionNoThrow can dispose channels that callers still
            // hold.
            IModel channel = _connection.CreateModel();

            // Keep record of channels to help with cleanup
            lock (_channelsLock)
            {
                _channels.Add(channel);
                return channel;
            }
        }

        /// <summary>
        /// Every step is wrapped so that Dispose never throws. A failure closing one channel does
        /// not stop the connection from being closed.
        /// </summary>
        private void TeardownConnectionNoThrow()
        {
            _publishChannel = null;

            // Close all channels - ignore failures
            NoThrow(() =>
            {
                _channels.ForEach(channel => NoThrow(channel.Dispose));
            });

            // Clear the channel list
            NoThrow(() =>
            {
                _channels.Clear();
            });

            // Attempt to close the connection
            NoThrow(() =>
            {
                _connection?.Dispose();
            });

            // Taken last, so a concurrent EnsureInitialized sees _initialized as false only after
            // the old resources are released.
            lock (_initializedLock)
            {
                _initialized = false;
            }
        }

        private void TeardownChannelNoThrow(IModel channel)
        {
            if (channel == null) return;

            lock (_channelsLock)
            {
                _channels.Remove(channel);
            }

            NoThrow(channel.Dispose);
        }

        /// <summary>
        /// Swallows every exception. Use it only for best-effort cleanup.
        /// </summary>
        private static void NoThrow(Action action)
        {
            try
            {
                action();
            }
            catch (Exception)
            {

            }
        }

        // Builds BasicProperties for the publish channel (RabbitMQ.Client 6.x creates them from a channel)
        private static IBasicProperties NewBasicProperties(IModel channel)
        {
            // Shared by every publish. DeliveryMode 2 marks messages persistent, but they survive
            // a broker restart only in durable queues.
            IBasicProperties basicProperties = channel.CreateBasicProperties();
            basicProperties.Type = "Object";
            basicProperties.ContentType = "application/json";
            basicProperties.ContentEncoding = "utf-8";
            basicProperties.Priority = 5;
            basicProperties.DeliveryMode = 2;
            return basicProperties;
        }
    }
}
