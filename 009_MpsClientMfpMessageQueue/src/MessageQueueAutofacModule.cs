/*
 * Registers the message-queue services with an Autofac container and picks one of two wirings from
 * the name tag read from the environment. When the tag is "InCloud", push events travel over a
 * shared Redis connection and card events go through an SQS-backed queue. Any other value wires an
 * in-process push listener and an in-memory card queue. Both wirings then share the card event
 * processor, push cache, notifier, actioners and metrics, which MfpClientPushService receives as
 * collections of listeners, publishers and actioners. Every registration here is single-instance,
 * so all interfaces mapped to one component resolve to the same object.
 */
using System.Collections.Generic;
using Autofac;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Mps.Client.Mfp.MessageQueue.Implementation;
using Mps.Client.Mfp.MessageQueue.Interfaces;
using StackExchange.Redis;
using Amazon;
using Amazon.SQS;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Implementation;
using Mps.Client.Mfp.Service.Commons.Utilities.Implementation;

namespace Mps.Client.Mfp.MessageQueue
{
    public class MessageQueueAutofacModule : Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // The comparison below uses string equality, which is ordinal and case-sensitive, so
            // any other spelling of the tag falls to the on-site branch.
            var nameTag = NameTagResolver.GetNameTagFromEnvironment();
            
            // One CardEventActioner object fills both roles, and it is among the
            // IPushMessageActioner entries that MfpClientPushService receives in either branch.
            builder.RegisterType<CardEventActioner>().As<ICardEventActioner>().As<IPushMessageActioner>().SingleInstance();

            if (nameTag == "InCloud")
            {
                builder.Register(c =>
                {
                    var redisSettings = c.Resolve<ISessionEnvironment>() as RedisSessionEnvironment;
                    var configOptions = new ConfigurationOptions();
                    configOptions.EndPoints.Add(redisSettings.Address, redisSettings.Port);
                    configOptions.Password = redisSettings.Token;
                    configOptions.Ssl = redisSettings.UseSsl;
                    // With AbortOnConnectFail false, Connect returns a multiplexer even when Redis
                    // is unreachable at start and keeps retrying in the background, so building
                    // the service does not fail on a Redis outage.
                    configOptions.AbortOnConnectFail = false;
                    return ConnectionMultiplexer.Connect(configOptions);
                }).As<IConnectionMultiplexer>().SingleInstance();

                builder.Register(c =>
                {
                    var redisSettings = c.Resolve<ISessionEnvironment>() as RedisSessionEnvironment;
                    var logger = c.Resolve<ILogProvider>();

                    return new RedisPubSubEnvironment(redisSettings, logger);
                }).As<IRedisEnvironment>().SingleInstance();

                builder.Register(c =>
                {
                    // The publisher and the listener below share the one multiplexer and Redis
                    // environment registered above.
                    return new RedisPushEventPublisher(c.Resolve<IConnectionMultiplexer>(), c.Resolve<IRedisEnvironment>(), c.Resolve<ILogProvider>());

                }).As<IRedisPushEventPublisher>().SingleInstance();

                builder.Register(c =>
                {
                    // This single object is both IEventListener and IEventPublisher and is also
                    // handed the Redis publisher, so in the cloud it appears in both collections
                    // given to MfpClientPushService.
                    return new RedisPubSubPushEventListener(c.Resolve<IConnectionMultiplexer>(), c.Resolve<IRedisEnvironment>(),
                                                                c.Resolve<ILogProvider>(), c.Resolve<IRedisPushEventPublisher>());
                }).As<IEventListener>().As<IEventPublisher>().SingleInstance();

                builder.Register<IAmazonSQS>(c =>
                {
                    var awsEnv = c.ResolveOptional<IAwsEnvironment>();

                    // When no AWS environment is registered or its queue name is empty, the
                    // delegate yields null instead of a client; otherwise the endpoint comes from
                    // the AwsRegion system name.
                    if (awsEnv == null || string.IsNullOrEmpty(awsEnv.SqsQueueName))
                    {
                        return null;
                    }
                    var awsConfig = new AmazonSQSConfig
                    {
                        RegionEndpoint = RegionEndpoint.GetBySystemName(awsEnv.AwsRegion)
                    };
                    return new AmazonSQSClient(awsConfig);
                   
                }).As<IAmazonSQS>().SingleInstance();

                // Card events reach the cloud through the SQS queue named in cardlistener.config.yml.
                builder.RegisterType<AmazonCardListenerEnvironment>().As<ICardListenerEnvironment>().SingleInstance();
                // One CardEventSqsQueue object fills all three card-queue roles, matching the
                // single in-memory queue of the on-site branch.
                builder.RegisterType<CardEventSqsQueue>().As<ICardEventQueueListener>().As<ICardEventQueueWriter>()
                    .As<Mps.Client.Mfp.Service.Commons.Interfaces.ICardReaderInitializedHandler>().SingleInstance();
            }
            else
            {
                builder.Register(c =>
                {
                    var logger = c.Resolve<ILogProvider>();

                    // On site this one LocalPushEventListener is the listener and publisher
                    // registered here, and it is also exposed as ILocalPushEventListener.
                    return new LocalPushEventListener(logger);
                }).As<IEventListener>().As<ILocalPushEventListener>().As<IEventPublisher>().SingleInstance();

                // On site card events stay in process: one queue instance is written to by the device
                // callbacks, listened to by QueueListeningService and told when a reader is initialised.
                builder.RegisterType<CardEventInMemoryQueue>().As<ICardEventQueueListener>().As<ICardEventQueueWriter>()
                    .As<Mps.Client.Mfp.Service.Commons.Interfaces.ICardReaderInitializedHandler>().SingleInstance();
            }

            builder.RegisterType<CardEventProcessor>().As<ICardEventProcessor>().SingleInstance();

            builder.RegisterType<PushMessageCache>().As<IPushMessageCache>().SingleInstance();

            // Dependencies are resolved when the service is first built, not when Load runs, so
            // the notifier, metrics and actioners registered further down are still found. Each
            // IEnumerable resolution collects every registration of that interface; for actioners
            // these are CardEventActioner, QrApprovalActioner and DisplayMessageActioner.
            builder.Register(c =>
            {   
                return new MfpClientPushService(c.Resolve<IEnumerable<IEventListener>>(),
                                                    c.Resolve<IEnumerable<IEventPublisher>>(),
                                                    c.Resolve<IPushMessageCache>(),
                                                    c.Resolve<IEnumerable<IPushMessageActioner>>(),
                                                    c.Resolve<IPushMessageNotifier>(),
                                                    c.Resolve<IMessageQueueMetrics>(),
                                                    c.Resolve<ILogProvider>());     

            }).As<IChildService>().As<ICardEventActions>().SingleInstance();

            builder.RegisterType<PushMessageNotifier>().As<IPushMessageNotifier>().SingleInstance();
            builder.RegisterType<QrApprovalActioner>().As<IPushMessageActioner>().SingleInstance();
            builder.RegisterType<DisplayMessageActioner>().As<IPushMessageActioner>().SingleInstance();

            // AutoActivate builds this instance as soon as the container is built, and OnActivated
            // then calls InitializeMetrics once on it, before any caller increments a counter.
            builder.RegisterType<MessageQueueMetrics>()
                     .As<IMessageQueueMetrics>()
                     .SingleInstance()
                     .AutoActivate()
                     .OnActivated(e => e.Instance.InitializeMetrics());
        }
    }
}
