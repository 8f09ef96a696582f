/*
 * Counts how many card, swipe and card-reader events the message queue receives, processes,
 * completes, rejects or fails, using one meter and seventeen long counters. The constructor
 * creates every counter once under a fixed metric name, on a meter named after the type's full
 * name, so a metrics listener can subscribe to all of them through that single meter name. The
 * module registration calls InitializeMetrics once after construction to record zero on each.
 * Callers then use the Increment methods, each of which adds to exactly one counter, with optional
 * tags.
 */
using System;
using System.Diagnostics.Metrics;
using System.Collections.Generic;

namespace Mps.Client.Mfp.MessageQueue
{   
    public class MessageQueueMetrics : IMessageQueueMetrics
    {
        // Meter and Counter for MPS Site Queue Listener and Event Actioning Logging
        // https://learn.microsoft.com/en-us/dotnet/core/diagnostics/metrics-instrumentation#instruments
        private readonly Meter _meter;
        /// <summary>
        /// Counters are created once in the constructor and never replaced; within this class only
        /// InitializeMetrics and the matching Increment method add to each one.
        /// </summary>
        private readonly Counter<long> _listenerReceiveEvent;
        private readonly Counter<long> _eventActioned;

        /// <summary>
        /// The card-event and card-reader counters come as begin-or-received and complete pairs
        /// that this class never compares, so any in-flight figure is left to the metrics consumer;
        /// for example, 5 received and 4 complete leaves 1 not completed.
        /// </summary>
        private readonly Counter<long> _processCardEventBegin;
        private readonly Counter<long> _processCardEventFailure;
        private readonly Counter<long> _processCardEventComplete;
        private readonly Counter<long> _processSwipeEventSwipeReceived;
        private readonly Counter<long> _processSwipeEventComplete;
        private readonly Counter<long> _processCardReaderAttachedEventReceived;
        private readonly Counter<long> _processCardReaderAttachedEventComplete;
        private readonly Counter<long> _processCardReaderDetachedEventReceived;
        private readonly Counter<long> _processCardReaderDetachedEventComplete;
        private readonly Counter<long> _processSwipeEventSwipeRejected;

        /// <summary>
        /// Swipe outcomes are separate instruments rather than tags on one counter, so each outcome
        /// is exported under its own metric name.
        /// </summary>
        private readonly Counter<long> _processSwipeEventLoginSuccess;
        private readonly Counter<long> _processSwipeEventLogoutSuccess;
        private readonly Counter<long> _processSwipeEventForceOXPdLoginSuccess;
        private readonly Counter<long> _processSwipeEventForceOXPdLogoutSuccess;
        private readonly Counter<long> _processSwipeEventFailure;

        public MessageQueueMetrics()
        {
            // The meter name is derived from the full type name, so moving or renaming the class
            // changes it, and a listener subscribed by the old name would stop receiving every
            // counter below.
            _meter = new Meter(typeof(MessageQueueMetrics).FullName);
            // These strings are the exported metric names; changing one renames its series for
            // anything reading it, and the trailing _total keeps the usual counter naming.
            _listenerReceiveEvent = _meter.CreateCounter<long>("evritro_mfp_site_service_listener_receive_card_events_total");
            _eventActioned = _meter.CreateCounter<long>("evritro_mfp_site_service_event_actioned_total");
            _processCardEventBegin = _meter.CreateCounter<long>("evritro_mfp_site_service_process_card_event_begin_total");
            _processCardEventFailure = _meter.CreateCounter<long>("evritro_mfp_site_service_process_card_event_failure_total");
            _processCardEventComplete = _meter.CreateCounter<long>("evritro_mfp_site_service_process_card_event_complete_total");
            _processCardReaderAttachedEventReceived = _meter.CreateCounter<long>("evritro_mfp_site_service_process_card_reader_attached_event_received_total");
            _processCardReaderAttachedEventComplete = _meter.CreateCounter<long>("evritro_mfp_site_service_process_card_reader_attached_event_complete_total");
            _processCardReaderDetachedEventReceived = _meter.CreateCounter<long>("evritro_mfp_site_service_process_card_reader_detached_event_received_total");
            _processCardReaderDetachedEventComplete = _meter.CreateCounter<long>("evritro_mfp_site_service_process_card_reader_detached_event_complete_total");
            _processSwipeEventSwipeReceived = _meter.CreateCounter<long>("evritro_mfp_site_service_process_swipe_event_swipe_received_total");
            _processSwipeEventComplete = _meter.CreateCounter<long>("evritro_mfp_site_service_process_swipe_event_complete_total");
            // Creation order differs from the field order and from the InitializeMetrics order,
            // which is harmless because each counter is independent.
            _processSwipeEventFailure = _meter.CreateCounter<long>("evritro_mfp_site_service_process_swipe_event_failure_total");
            _processSwipeEventSwipeRejected = _meter.CreateCounter<long>("evritro_mfp_site_service_process_swipe_event_swipe_rejected_total");
            _processSwipeEventLoginSuccess = _meter.CreateCounter<long>("evritro_mfp_site_service_process_swipe_event_login_success_total");
            _processSwipeEventLogoutSuccess = _meter.CreateCounter<long>("evritro_mfp_site_service_process_swipe_event_logout_success_total");
            _processSwipeEventForceOXPdLoginSuccess = _meter.CreateCounter<long>("evritro_mfp_site_service_process_swipe_event_force_oxpd_login_success_total");
            _processSwipeEventForceOXPdLogoutSuccess = _meter.CreateCounter<long>("evritro_mfp_site_service_process_swipe_event_force_oxpd_logout_success_total");
        }
        
        // Initializing metrics so exported metrics shows up with value 0 
        // if no counter increment yet been called.
        // https://prometheus.io/docs/practices/instrumentation/#avoid-missing-metrics
        internal void InitializeMetrics()
        {
            // Adding zero leaves each total unchanged but records an untagged measurement, so all
            // seventeen counters have a series from the start. A counter added to the class must
            // also be added to this list, or it stays absent until its first increment.
            _listenerReceiveEvent.Add(0);
            _eventActioned.Add(0);
            _processCardEventBegin.Add(0);
            _processCardEventFailure.Add(0);
            _processCardEventComplete.Add(0);
            _processSwipeEventSwipeReceived.Add(0);
            _processSwipeEventComplete.Add(0);
            _processCardReaderAttachedEventReceived.Add(0);
            _processCardReaderAttachedEventComplete.Add(0);
            _processCardReaderDetachedEventReceived.Add(0);
            _processCardReaderDetachedEventComplete.Add(0);
            _processSwipeEventSwipeRejected.Add(0);
            _processSwipeEventLoginSuccess.Add(0);
            _processSwipeEventLogoutSuccess.Add(0);
            _processSwipeEventForceOXPdLoginSuccess.Add(0);
            _processSwipeEventForceOXPdLogoutSuccess.Add(0);
            _processSwipeEventFailure.Add(0);
        }

        /// <summary>
        /// Every Increment method follows this form. The value defaults to 1 and a null tags array
        /// becomes an empty one, so a call with no arguments records an untagged 1, while a call
        /// with 3 and a tags array adds 3 under those tag pairs.
        /// </summary>
        public void IncrementMessageQueueListenerReceiveEvent(long value = 1, KeyValuePair<string, object>[] tags = null) => _listenerReceiveEvent.Add(value, tags ?? Array.Empty<KeyValuePair<string, object>>());
        public void IncrementEventActioned(long value = 1, KeyValuePair<string, object>[] tags = null) => _eventActioned.Add(value, tags ?? Array.Empty<KeyValuePair<string, object>>());
        public void IncrementProcessCardEventBegin(long value = 1, KeyValuePair<string, object>[] tags = null) => _processCardEventBegin.Add(value, tags ?? Array.Empty<KeyValuePair<string, object>>());
        public void IncrementProcessCardEventFailure(long value = 1, KeyValuePair<string, object>[] tags = null) => _processCardEventFailure.Add(value, tags ?? Array.Empty<KeyValuePair<string, object>>());
        public void IncrementProcessCardEventComplete(long value = 1, KeyValuePair<string, object>[] tags = null) => _processCardEventComplete.Add(value, tags ?? Array.Empty<KeyValuePair<string, object>>());
        /// <summary>
        /// The same counter called with and without tags feeds separate tag combinations; two
        /// tagged calls and one untagged call show up to an exporter that groups by tag set as
        /// totals of 2 and 1.
        /// </summary>
        public void IncrementProcessSwipeEventSwipeReceived(long value = 1, KeyValuePair<string, object>[] tags = null) => _processSwipeEventSwipeReceived.Add(value, tags ?? Array.Empty<KeyValuePair<string, object>>());
        public void IncrementProcessSwipeEventComplete(long value = 1, KeyValuePair<string, object>[] tags = null) => _processSwipeEventComplete.Add(value, tags ?? Array.Empty<KeyValuePair<string, object>>());
        public void IncrementProcessCardReaderAttachedEventReceived(long value = 1, KeyValuePair<string, object>[] tags = null) => _processCardReaderAttachedEventReceived.Add(value, tags ?? Array.Empty<KeyValuePair<string, object>>());
        public void IncrementProcessCardReaderAttachedEventComplete(long value = 1, KeyValuePair<string, object>[] tags = null) => _processCardReaderAttachedEventComplete.Add(value, tags ?? Array.Empty<KeyValuePair<string, object>>());
        public void IncrementProcessCardReaderDetachedEventReceived(long value = 1, KeyValuePair<string, object>[] tags = null) => _processCardReaderDetachedEventReceived.Add(value, tags ?? Array.Empty<KeyValuePair<string, object>>());
        public void IncrementProcessCardReaderDetachedEventComplete(long value = 1, KeyValuePair<string, object>[] tags = null) => _processCardReaderDetachedEventComplete.Add(value, tags ?? Array.Empty<KeyValuePair<string, object>>());
        public void IncrementProcessSwipeEventSwipeRejected(long value = 1, KeyValuePair<string, object>[] tags = null) => _processSwipeEventSwipeRejected.Add(value, tags ?? Array.Empty<KeyValuePair<string, object>>());
        /// <summary>
        /// The plain and forced OXPd login and logout successes are four independent counters, and
        /// reporting a forced login through its method adds nothing to the plain login counter.
        /// </summary>
        public void IncrementProcessSwipeEventLoginSuccess(long value = 1, KeyValuePair<string, object>[] tags = null) => _processSwipeEventLoginSuccess.Add(value, tags ?? Array.Empty<KeyValuePair<string, object>>());
        public void IncrementProcessSwipeEventLogoutSuccess(long value = 1, KeyValuePair<string, object>[] tags = null) => _processSwipeEventLogoutSuccess.Add(value, tags ?? Array.Empty<KeyValuePair<string, object>>());
        public void IncrementProcessSwipeEventForceOXPdLoginSuccess(long value = 1, KeyValuePair<string, object>[] tags = null) => _processSwipeEventForceOXPdLoginSuccess.Add(value, tags ?? Array.Empty<KeyValuePair<string, object>>());
        public void IncrementProcessSwipeEventForceOXPdLogoutSuccess(long value = 1, KeyValuePair<string, object>[] tags = null) => _processSwipeEventForceOXPdLogoutSuccess.Add(value, tags ?? Array.Empty<KeyValuePair<string, object>>());
        /// <summary>
        /// The value is passed through as given, so a call with 0 records a measurement without
        /// changing the total, as InitializeMetrics relies on.
        /// </summary>
        public void IncrementProcessSwipeEventFailure(long value = 1, KeyValuePair<string, object>[] tags = null) => _processSwipeEventFailure.Add(value, tags ?? Array.Empty<KeyValuePair<string, object>>());
    }
}
