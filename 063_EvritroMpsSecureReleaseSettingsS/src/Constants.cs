namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    ///     The base path of a Microservice.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        ///     The service name that is registered with Consul.
        /// </summary>
        public const string ServiceName = "secure-release-settings";

        /// <summary>
        ///     Configuration key of this Microservice.
        /// </summary>
        public const string ConfigKey = "SecureReleaseSettings";

        /// <summary>
        /// The base path
        /// </summary>
        public const string BasePath = "SecureReleaseSettingsService";

        /// <summary>
        /// The base url
        /// </summary>
        public static readonly string BaseUrl = $"http://{ServiceName}/{BasePath}".TrimEnd('/');

        /// <summary>
        ///     Configuration key of this Microservice environment.
        /// </summary>
        public const string ConfigKeyEnvironment = "Environment";

        /// <summary>
        ///     Configuration key of this Microservice to retrieve RabbitMQ configuration.
        /// </summary>
        public const string ConfigKeyRabbitMq = "RabbitMq";

        /// <summary>
        /// Service name in first version. Kept for backward compatibility.
        /// </summary>
        public const string LegacyServiceName = "SecureReleaseSettingsService";
    }
}
