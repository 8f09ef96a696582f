/*
 * Reads the card listener settings once, from App_Data/cardlistener.config.yml, while the object
 * is being constructed. It stores them in settable properties and derives the accessories service
 * address from the queue service name. If the read fails, the error is logged and any property not
 * yet assigned stays null.
 */
using Microsoft.Extensions.Configuration;
using Mps.Client.Mfp.MessageQueue.Interfaces;
using System;
using System.Runtime;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Core.Configuration;
using Evritro.Core.CustomerContext;

namespace Mps.Client.Mfp.MessageQueue.Implementation
{
    public class AmazonCardListenerEnvironment : ICardListenerEnvironment, IAccessoriesEnvironment
    {
        public string AwsEnvironmentName { get; set; }

        public string AwsEnvironmentType { get; set; }

        public string AwsRegion { get; set; }

        public string SqsQueueName { get; set; }

        public string SqsServiceName { get; set; }

        /// <summary>
        /// This is recomputed on every read. A non-empty SqsServiceName gets "/Service.svc"
        /// appended unless it already ends with it, so "queuehost" becomes "queuehost/Service.svc".
        /// A value that already ends with it is returned unchanged, and null or empty is returned
        /// as is.
        /// </summary>
        public string AccessoriesServiceAddress {
            get
            {
                string result = SqsServiceName;  
                if (!string.IsNullOrEmpty(result) && !result.EndsWith("/Service.svc"))
                {
                    _logger.Runtime.LogVerbose(Vendor.Hp, $"[AmazonCardListenerEnvironment.AccessoriesServiceAddress] Appending /Service.svc to {result}.");
                    result += "/Service.svc";
                }

                return result;
            }
        }

        private readonly ILogProvider _logger;

        /// <summary>
        /// LoadConfig runs inside the constructor, so _logger must be assigned first because
        /// LoadConfig's error path logs through it.
        /// </summary>
        public AmazonCardListenerEnvironment(ILogProvider logProvider)
        {
            _logger = logProvider;
            LoadConfig();
        }

        private void LoadConfig()
        {
            try
            {
                // The path is relative, so it resolves against the process's current directory.
                // Any exception from building or reading the configuration is caught and logged
                // rather than rethrown.
                IConfigurationRoot configuration = new ConfigurationBuilder()
                    .AddYamlFile(System.IO.Path.Combine("App_Data", "cardlistener.config.yml"))
                    .Build();

                // Colon-separated keys address nested YAML sections, and an absent key gives a
                // null Value.
                AwsEnvironmentName = configuration.GetSection("AwsEnvironment:EnvironmentName").Value;
                AwsEnvironmentType = configuration.GetSection("AwsEnvironment:EnvironmentType").Value;
                AwsRegion = configuration.GetSection("AwsEnvironment:Region").Value;
                SqsQueueName = configuration.GetSection("Sqs:QueueName").Value;
                SqsServiceName = configuration.GetSection("Sqs:ServiceName").Value;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Hp, ex, "An error occurred while attempting to read the Card Listener configuration");
            }
        }
    }
}
