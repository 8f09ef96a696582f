/*
 * Counts attestation token events on a meter named after this class's full type name, which
 * metrics listeners subscribe to.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Metrics;

namespace Mps.Client.Mfp.Service.Commons
{
    public class CommonMetrics
    {
        private readonly Meter _meter;
        private readonly Counter<long> _attestationTokenEvents;

        public CommonMetrics()
        {
            _meter = new Meter(typeof(CommonMetrics).FullName);
            _attestationTokenEvents = _meter.CreateCounter<long>("attestation_token_event_total");
        }

        /// <summary>
        /// Null tags become an empty array, and by default each call adds one event.
        /// </summary>
        public void IncrementAttestationTokenEvents(long value = 1, KeyValuePair<string,object>[] tags = null) => 
            _attestationTokenEvents.Add(value, tags ?? Array.Empty<KeyValuePair<string, object>>());
    }
}
