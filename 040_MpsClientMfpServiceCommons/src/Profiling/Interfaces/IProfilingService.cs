using ElteLix.Mps.Client.Mfp.Constants;

namespace Mps.Client.Mfp.Service.Commons.Profiling.Interfaces
{
    public interface IProfilingService
    {
        bool IsProfilingEnabled(string deviceId);

        void RecordCheckpoint(string deviceId, Category category, Vendor vendor, string message);

        void RecordCheckpoint(string deviceId, IProfilingDataPoint dataPoint);

        void RecordCheckpointAndFlush(string deviceId, Category category, Vendor vendor, string message);

        void RecordCheckpointAndFlush(string deviceId, IProfilingDataPoint lastDataPoint);

        void Flush(string deviceId);

        void BulkRecordCheckpoints(string deviceId, IBulkProfilingData data);
    }
}
