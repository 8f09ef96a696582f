/*
 * Holds the dashboard's shared configuration constants and two service contracts. One contract
 * reports liveness and readiness as health-check statuses; the other exposes secure-print failover
 * state for the environment and for a single customer.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Diagnostics.HealthChecks;

namespace Evritro.SecurePrintDashboard
{
    public static class Constants
    {
        public const string ServiceName = "secure-print-dashboard";
        public const string ConfigKey = "SecurePrintDashboard";
        public const string RedisConfigKey = "Redis";
        public const string RabbitMQConfigKey = "RabbitMq";
        public const int RedisDefaultDatabase = 4;
        public const int RedisDefaultPort = 6379;
        public const string BasePath = "/secure-print-dashboard";
        /// <summary>
        /// BaseUrl is built from BasePath at compile time, so changing BasePath changes both.
        /// </summary>
        public const string BaseUrl = "http://secure-print-dashboard" + BasePath;
        /// <summary>
        /// Both intervals are in seconds: 60 is one minute and 300 is five minutes.
        /// </summary>
        public const int HealthStateRefreshIntervalSeconds = 60;
        public const int CustomerSettingsCacheTimeoutSeconds = 300;
        /// <summary>
        /// nameof makes each of these two values equal to its own constant name.
        /// </summary>
        public const string InternalServices = nameof(InternalServices);
        public const string PublicServices = nameof(PublicServices);
        public const string SecurePrintFailoverModeDynamic = "Dynamic";
        public const string SecurePrintFailoverModeForced = "Forced";
        public const string SecurePrintFailoverModeDisabled = "Disabled";
        public const char CsvListDelimiter = ',';
        public const char CsvListKeyDelimiter = '|';

        public static class KnownConsulKeys
        {
            public const string CloudSiteService = "MfpSiteService";
            public const string IppService = "IppApi";
            public const string MobileDataService = "MobileSrApi";
            public const string SentryService = "SentryService";
        }
    }

    public interface IHealth
    {
        Task<HealthStatus> GetHealthLiveAsync();
        Task<HealthStatus> GetHealthReadyAsync();
    }

    public interface IState
    {
        Task<string> GetEnvironmentSecurePrintFailoverModeAsync();
        Task<StateResponse> GetStateAsync();
        /// <summary>
        /// Takes a Guid, whereas StateRequest carries the customer id as a string.
        /// </summary>
        Task<bool> GetUseSecurePrintFailoverAsync(Guid customerId);
    }
}
