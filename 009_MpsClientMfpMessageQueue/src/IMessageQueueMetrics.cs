using System.Collections.Generic;

namespace Mps.Client.Mfp.MessageQueue
{
    /// <summary>
    /// Counters of the card event and push message pipeline (exported through OpenTelemetry).
    /// </summary>
    public interface IMessageQueueMetrics
    {
        void IncrementMessageQueueListenerReceiveEvent(long value = 1, KeyValuePair<string, object>[] tags = null);
        void IncrementEventActioned(long value = 1, KeyValuePair<string, object>[] tags = null);
        void IncrementProcessCardEventBegin(long value = 1, KeyValuePair<string, object>[] tags = null);
        void IncrementProcessCardEventFailure(long value = 1, KeyValuePair<string, object>[] tags = null);
        void IncrementProcessCardEventComplete(long value = 1, KeyValuePair<string, object>[] tags = null);
        void IncrementProcessSwipeEventSwipeReceived(long value = 1, KeyValuePair<string, object>[] tags = null);
        void IncrementProcessSwipeEventComplete(long value = 1, KeyValuePair<string, object>[] tags = null);
        void IncrementProcessCardReaderAttachedEventReceived(long value = 1, KeyValuePair<string, object>[] tags = null);
        void IncrementProcessCardReaderAttachedEventComplete(long value = 1, KeyValuePair<string, object>[] tags = null);
        void IncrementProcessCardReaderDetachedEventReceived(long value = 1, KeyValuePair<string, object>[] tags = null);
        void IncrementProcessCardReaderDetachedEventComplete(long value = 1, KeyValuePair<string, object>[] tags = null);
        void IncrementProcessSwipeEventSwipeRejected(long value = 1, KeyValuePair<string, object>[] tags = null);
        void IncrementProcessSwipeEventLoginSuccess(long value = 1, KeyValuePair<string, object>[] tags = null);
        void IncrementProcessSwipeEventLogoutSuccess(long value = 1, KeyValuePair<string, object>[] tags = null);
        void IncrementProcessSwipeEventForceOXPdLoginSuccess(long value = 1, KeyValuePair<string, object>[] tags = null);
        void IncrementProcessSwipeEventForceOXPdLogoutSuccess(long value = 1, KeyValuePair<string, object>[] tags = null);
        void IncrementProcessSwipeEventFailure(long value = 1, KeyValuePair<string, object>[] tags = null);
    }
}
