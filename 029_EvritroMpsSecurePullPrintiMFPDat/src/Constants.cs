/*
 * Defines string constants shared by the service: its name, the configuration keys for its own
 * settings and for RabbitMq, and a base URL.
 */
namespace Evritro.Mps.SecurePullPrint.iMFP.DataService
{
    public static class Constants
    {
        public const string ServiceName = "SecurePullPrintiMFPDataService";
        public const string ConfigKey = "SecurePullPrintiMFPDataService";
        public const string RabbitMqConfigKey = "RabbitMq";
        public const string BaseUrl = "https://secure-pullprint-imfp-api";
    }
}
