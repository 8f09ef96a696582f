/*
 * Reads the AWS environment name, type, region and SQS queue name from a YAML file under App_Data
 * once, during construction, and exposes them as read-only properties. A read failure is logged
 * and rethrown, so construction fails instead of producing an object with unset settings.
 */
namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    using System;
    using Microsoft.Extensions.Configuration;
    using Evritro.Core.Configuration;
    using Constants = ElteLix.Mps.Client.Mfp.Constants;
    using ILogProvider = ElteLix.Mps.Client.Mfp.Interfaces.ILogProvider;

    /// <summary>
    /// This class provides our interface to the settings as contained in cardlistener.config.yml.
    /// </summary>
    public class AwsEnvironment : Interfaces.IAwsEnvironment
    {
        private readonly ILogProvider _logger;

        public string AwsEnvironmentName { get; private set; }

        public string AwsEnvironmentType { get; private set; }

        public string AwsRegion { get; private set; }

        public string SqsQueueName { get; private set; }

        public AwsEnvironment(ILogProvider logProvider)
        {
            _logger = logProvider;

            LoadConfig();
        }

        private void LoadConfig()
        {
            try
            {
                // The file is not marked optional, so if it is missing, Build throws and the
                // exception lands in the catch below.
                var configuration = new ConfigurationBuilder()
                    .AddYamlFile("App_Data\\cardlistener.config.yml")
                    .Build();

                // A key that is absent gives a null Value rather than an exception, so any of
                // these properties can be null after a successful load.
                AwsEnvironmentName = configuration.GetSection("AwsEnvironment:EnvironmentName").Value;
                AwsEnvironmentType = configuration.GetSection("AwsEnvironment:EnvironmentType").Value;
                AwsRegion = configuration.GetSection("AwsEnvironment:Region").Value;
                SqsQueueName = configuration.GetSection("Sqs:QueueName").Value;
                _logger.Runtime.LogVerbose(Constants.Vendor.SELLAVEX, $"AwsEnvironment: Loaded region '{AwsRegion}', queue name '{SqsQueueName}'");
            }
            catch (Exception exception)
            {
                _logger.Runtime.LogError(Constants.Vendor.SELLAVEX, exception, "An error occurred while attempting to read AwsEnvironment configuration");
                // Rethrowing after logging makes the constructor itself fail. Callers therefore
                // never receive an instance whose settings were never read.
                throw;
            }
        }
    }
}
