/*
 * Holds one event subscription's operation ID, subscription ID, expiry text and the filter
 * dialects it covers.
 */
using Solvimex.Sdk.Scan.Event;

namespace Solvimex.Sdk.Scan.Subscription
{
    public class ScanSubscriptionInformation
    {
        public string OperationID { get; set; }
        public string SubscriptionID { get; set; }
        public string Expire { get; set; }
        public FilterDialect[] FilterDialects { get; set; } = new FilterDialect[6];

        public string GetExpire() {
            return Expire;
        }
    }
}
