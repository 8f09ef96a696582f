/*
 * Fixed settings for scanner connections: a one-hour subscription expiry written as an ISO 8601
 * duration, configuration key names for four ports, SSL switched on, and the device service port.
 */
namespace Solvimex.Sdk.Scan
{
    public class ScanConfigurationConstants
    {
        // SubscripitionのExpire
        public const string Expire = "PT1H";

        // ConfigurationManagerから読み込むポート
        public const string ScannerPort = "ScannerPort";
        public const string ScannerImagePort = "ScannerImagePort";
        public const string SubscriptionManagerPort = "SubscriptionManagerPort";
        public const string EventSourcePort = "EventSourcePort";

        public const bool SslEnable = true;

        // 複合機のServicePort番号
        public const uint ScannerServicePortNumber = 50083;
    }
}
