namespace Evritro.Bases.Client
{
    /// <summary>
    /// Identifies a service for its client: the registered service name, the configuration key
    /// of its settings and the base URL used when nothing else is given.
    /// </summary>
    public class ServiceDetails
    {
        public ServiceDetails(string serviceName, string configKey, string baseUrl)
        {
            ServiceName = serviceName;
            ConfigKey = configKey;
            BaseUrl = baseUrl;
        }

        public string ServiceName { get; }

        public string ConfigKey { get; }

        public string BaseUrl { get; }
    }
}
