using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text;
using Evritro.Mps.Events;
using Newtonsoft.Json;
using RabbitMQ.Client;
using RabbitMQ.Client.Events;
using Xunit;

namespace Security.Tests.MpsEvents
{
    public class CardSwiped
    {
        public string Card { get; set; }
        public int Reader { get; set; }
    }

    public class EventBusTests
    {
        /// <summary>Records every call on a RabbitMQ interface and answers with defaults (or a given factory).</summary>
        private class Recorder<T> : RealProxy where T : class
        {
            public readonly List<(string Name, object[] Args)> Calls = new List<(string, object[])>();
            private readonly Func<string, object> _answer;

            public Recorder(Func<string, object> answer = null) : base(typeof(T)) { _answer = answer; }

            public T Instance => (T)GetTransparentProxy();

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                Calls.Add((call.MethodName, call.Args));
                var returnType = ((MethodInfo)call.MethodBase).ReturnType;
                object result = _answer?.Invoke(call.MethodName);
                if (result == null && returnType.IsValueType && returnType != typeof(void)) result = Activator.CreateInstance(returnType);
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        private static (EventBus Bus, Recorder<IModel> Channel, Recorder<IBasicProperties> Properties) ConnectedBus()
        {
            var properties = new Recorder<IBasicProperties>();
            var channel = new Recorder<IModel>(name => name == "CreateBasicProperties" ? properties.Instance : null);
            var connection = new Recorder<IConnection>(name => name == "CreateModel" ? channel.Instance : null);
            var bus = new EventBus(new RabbitMqConfig { Host = "127.0.0.1" });
            // Stands for a completed EnsureInitialized: an open connection on which the exchange exists.
            typeof(EventBus).GetField("_connection", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(bus, connection.Instance);
            typeof(EventBus).GetField("_initialized", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(bus, true);
            return (bus, channel, properties);
        }

        [Fact]
        public void Publish_sends_the_event_as_persistent_json_on_the_exchange_under_its_type_key()
        {
            var (bus, channel, properties) = ConnectedBus();

            bus.Publish(new CardSwiped { Card = "04A1", Reader = 2 });

            var publish = channel.Calls.Find(c => c.Name == "BasicPublish");
            Assert.Equal(EventBus.ExchangeName, publish.Args[0]);
            Assert.Equal(RoutingKey.For<CardSwiped>(), publish.Args[1]);
            Assert.EndsWith(".CardSwiped", (string)publish.Args[1]);
            var body = Encoding.UTF8.GetString(((ReadOnlyMemory<byte>)publish.Args[4]).ToArray());
            Assert.Equal("{\"Card\":\"04A1\",\"Reader\":2}", body);
            Assert.Contains(properties.Calls, c => c.Name == "set_DeliveryMode" && (byte)c.Args[0] == 2);
            Assert.Contains(properties.Calls, c => c.Name == "set_ContentType" && (string)c.Args[0] == "application/json");
        }

        [Fact]
        public void Delivered_event_is_deserialized_then_acked_and_a_failing_handler_gets_it_requeued()
        {
            var (bus, channel, _) = ConnectedBus();
            var received = new List<CardSwiped>();
            bus.SubscribeForSingleDelivery<CardSwiped>("sentry", evt =>
            {
                if (evt.Reader < 0) throw new InvalidOperationException();
                received.Add(evt);
            });

            var declare = channel.Calls.Find(c => c.Name == "QueueDeclare");
            Assert.StartsWith("MpsEventQueue-SingleDelivery-", (string)declare.Args[0]);
            Assert.True((bool)declare.Args[1]);
            Assert.Equal(RoutingKey.For<CardSwiped>(), channel.Calls.Find(c => c.Name == "QueueBind").Args[2]);
            var consumer = (EventingBasicConsumer)channel.Calls.Find(c => c.Name == "BasicConsume").Args[6];

            consumer.HandleBasicDeliver("tag", 7, false, EventBus.ExchangeName, "key", null,
                Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new CardSwiped { Card = "04A1", Reader = 1 })));
            consumer.HandleBasicDeliver("tag", 8, false, EventBus.ExchangeName, "key", null,
                Encoding.UTF8.GetBytes("{\"Card\":\"X\",\"Reader\":-1}"));

            Assert.Equal("04A1", Assert.Single(received).Card);
            Assert.Contains(channel.Calls, c => c.Name == "BasicAck" && (ulong)c.Args[0] == 7);
            Assert.Contains(channel.Calls, c => c.Name == "BasicNack" && (ulong)c.Args[0] == 8 && (bool)c.Args[2]);
            Assert.DoesNotContain(channel.Calls, c => c.Name == "BasicAck" && (ulong)c.Args[0] == 8);
        }

        [Fact]
        public void Broadcast_queue_is_per_host_and_expires()
        {
            var (bus, channel, _) = ConnectedBus();

            bus.SubscribeForBroadcast<CardSwiped>("sentry", _ => { }, "host-a");

            var declare = channel.Calls.Find(c => c.Name == "QueueDeclare");
            Assert.Equal("MpsEventQueue-sentry-host-a", declare.Args[0]);
            Assert.False((bool)declare.Args[1]);
            Assert.True((bool)declare.Args[3]);
            Assert.Equal(300000, ((IDictionary<string, object>)declare.Args[4])["x-expires"]);
        }
    }
}
