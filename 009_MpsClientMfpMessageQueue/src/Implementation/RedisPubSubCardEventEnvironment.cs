using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using Microsoft.Extensions.Configuration;
using Mps.Client.Mfp.MessageQueue.Interfaces;
using Mps.Client.Mfp.Service.Commons.Implementation;
using Evritro.Core.Configuration;

namespace Mps.Client.Mfp.MessageQueue.Implementation
{
    /// <summary>
    /// Redis configuration for Card Event Pub/Sub communication.
    /// This is separate from session persistence Redis config.
    /// Uses common Redis settings from YAML, but with card event-specific channel name.
    /// Reuses the common Redis session environment to avoid duplication.
    /// </summary>
    public class RedisPubSubCardEventEnvironment : IRedisEnvironment
    {
        private readonly RedisSessionEnvironment _sessionEnv;
        private readonly ILogProvider _logger;

        /// <summary>
        /// Connection settings come from the session environment; only the channel name is loaded
        /// here.
        /// </summary>
        public string Address => _sessionEnv.Address;
        public int Port => _sessionEnv.Port;
        public string Token => _sessionEnv.Token;
        public bool UseSsl => _sessionEnv.UseSsl;
        public string ChannelName { get; private set; }

        public RedisPubSubCardEventEnvironment(
            RedisSessionEnvironment sessionEnv,
            ILogProvider logger)
        {
            _sessionEnv = sessionEnv;
            _logger = logger;
            LoadConfig();
        }

        private void LoadConfig()
        {
            try
            {
                // The path is relative to the working directory. A missing or unreadable file ends
                // in the catch, which falls back to the default channel.
                var cfgBuilder = new ConfigurationBuilder()
                    .AddYamlFile("App_Data\\cardlistener.config.yml");

                var cfg = cfgBuilder.Build();

                // A missing key also falls back to "card-events". Publishers and subscribers must
                // resolve the same name, or events never arrive.
                ChannelName = cfg.GetSection("Redis:CardEventsChannel").Value 
                    ?? "card-events";
            }
            catch (Exception e)
            {
                _logger.Runtime.LogError(Vendor.PSCS, e, 
                    "Failed to load Redis card events configuration");
                
                ChannelName = "card-events";
            }
        }
    }
}
