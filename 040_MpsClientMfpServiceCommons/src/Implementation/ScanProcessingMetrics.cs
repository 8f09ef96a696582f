using System;
using System.Collections.Generic;
using System.Diagnostics.Metrics;
using Mps.Client.Mfp.Service.Commons.Interfaces;

namespace Mps.Client.Mfp.Service.Commons.Implementation
{
    /// <summary>
    /// Counters of the stream-based scan workflow: jobs started, completed and failed, and the
    /// temporary files created and cleaned up.
    /// </summary>
    public class ScanProcessingMetrics : IScanProcessingMetrics
    {
        private readonly Meter _meter;
        private readonly Counter<long> _scanJobsStarted;
        private readonly Counter<long> _scanJobsCompleted;
        private readonly Counter<long> _scanJobsFailed;
        private readonly Counter<long> _tempFilesCreated;
        private readonly Counter<long> _tempFilesCleanedUp;

        public ScanProcessingMetrics()
        {
            _meter = new Meter(typeof(ScanProcessingMetrics).FullName);
            _scanJobsStarted = _meter.CreateCounter<long>("scan_jobs_started_total");
            _scanJobsCompleted = _meter.CreateCounter<long>("scan_jobs_completed_total");
            _scanJobsFailed = _meter.CreateCounter<long>("scan_jobs_failed_total");
            _tempFilesCreated = _meter.CreateCounter<long>("scan_temp_files_created_total");
            _tempFilesCleanedUp = _meter.CreateCounter<long>("scan_temp_files_cleaned_up_total");
        }

        public void IncrementScanJobsStarted(long value = 1, KeyValuePair<string, object>[] tags = null) => Add(_scanJobsStarted, value, tags);

        public void IncrementScanJobsCompleted(long value = 1, KeyValuePair<string, object>[] tags = null) => Add(_scanJobsCompleted, value, tags);

        public void IncrementScanJobsFailed(long value = 1, KeyValuePair<string, object>[] tags = null) => Add(_scanJobsFailed, value, tags);

        public void IncrementTempFilesCreated(long value = 1, KeyValuePair<string, object>[] tags = null) => Add(_tempFilesCreated, value, tags);

        public void IncrementTempFilesCleanedUp(long value = 1, KeyValuePair<string, object>[] tags = null) => Add(_tempFilesCleanedUp, value, tags);

        private static void Add(Counter<long> counter, long value, KeyValuePair<string, object>[] tags)
        {
            counter.Add(value, tags ?? Array.Empty<KeyValuePair<string, object>>());
        }
    }
}
