using Microsoft.Extensions.Logging;
using StatsdClient;
using Evritro.MpsClientMfpLibCommons.Commons.Interface;
using System;
using Constants = ElteLix.Mps.Client.Mfp.Constants;

namespace Evritro.MpsClientMfpLibCommons.Commons.Implementation
{

    /// <summary>
    /// Sends counters and histograms through the static DogStatsd client, so the configuration is
    /// process-wide and each new instance configures it again.
    /// </summary>
    public class Metrics : ElteLix.Mps.Client.Mfp.Interfaces.IMetrics
    {
        private readonly ILogger<Metrics> _logger;
        private readonly IMetricsEnvironment _metricsEnvironment;

        public Metrics(ILogger<Metrics> logger, IMetricsEnvironment metricsEnvironment)
        {
            _logger = logger;
            _metricsEnvironment = metricsEnvironment;
            // If configuration throws, the error is logged and construction still completes.
            ConfigureMetrics();
        }

        /// <summary>
        /// The stat name is serviceName + "." + statName, e.g. "MpsClientMfpHost" and
        /// "JobTransactionSuccess" give "MpsClientMfpHost.JobTransactionSuccess", before the
        /// configured Prefix is applied.
        /// </summary>
        public void Counter<T>(string serviceName, string statName, T value, double sampleRate = 1, string[] tags = null)
        {
            DogStatsd.Counter(serviceName + "." + statName, value, sampleRate, tags);
        }

        public void Histogram<T>(string serviceName, string statName, T value, double sampleRate = 1, string[] tags = null)
        {
            DogStatsd.Histogram(serviceName + "." + statName, value, sampleRate, tags);
        }

        private void ConfigureMetrics()
        {
            try
            {
                var statsdConfig = new StatsdConfig
                {
                    StatsdServerName = _metricsEnvironment.StatsdServerName,
                    StatsdPort = _metricsEnvironment.StatsdStatsdPort,
                    Prefix = _metricsEnvironment.StatsdPrefix
                };

                DogStatsd.Configure(statsdConfig);
            }
            catch (Exception e)
            {
                _logger.LogError(e, $"{Constants.Vendor.MpsClientMfpHost}: Exception caught in [Metrics.ConfigureMetrics] " +
                                    $"There is an issue configuring Metrics:\n {e.Message}. \nStackTrace: \n{e.StackTrace}");
            }
        }
    }
}
