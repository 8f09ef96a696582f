/*
 * Supplies connection settings for the card-event subscription. Address, port, token and the SSL
 * flag are read from the session environment on every access. The channel name is loaded once at
 * construction from a YAML file under App_Data and falls back to "card-events" if it cannot be
 * read.
 */
using Mps.Client.Mfp.MessageQueue.Interfaces;
using Mps.Client.Mfp.Service.Commons.Implementation;
using Evritro.Core.Configuration;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using Microsoft.Extensions.Configuration;
using ElteLix.Mps.Client.Mfp.Constants;

namespace Mps.Client.Mfp.MessageQueue.Implementation
{
    public class RedisPubSubEnvironment : IRedisEnvironment
    {
        private readonly RedisSessionEnvironment _sessionEnv;
        private readonly ILogProvider _logger;

        // own subscription settings
        public string ChannelName { get; private set; } 

        // proxied from session environment
        public string Address => _sessionEnv.Address;
        public int Port => _sessionEnv.Port;
        public string Token => _sessionEnv.Token;
        public bool UseSsl => _sessionEnv.UseSsl;

        public RedisPubSubEnvironment(RedisSessionEnvironment sessionEnv, ILogProvider logger)
        {
            _sessionEnv = sessionEnv;
            _logger = logger;
            LoadConfig();
        }

        private void LoadConfig()
        {
            try
            {
                // This overload makes the file required, so a missing file throws at Build and the
                // catch below supplies the default channel.
                var configRoot = new ConfigurationBuilder()
                    .AddYamlFile(System.IO.Path.Combine("App_Data", "cardlistener.config.yml"))
                    .Build();

                // channel is read from configuration rather than a class constant.
                ChannelName = configRoot.GetSection("Redis:CardEventsChannel").Value
                              ?? "card-events";
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.iMFPOPT, ex,
                    "Failed to load Redis card events configuration");
                ChannelName = "card-events";
            }
        }
    }
}
