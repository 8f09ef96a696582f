/*
 * QueueJob takes device, job and server context ids, an ordinal and job statistics, and returns a
 * bool.
 */
using OXPd.Domain.Statistics;

namespace ElteLix.Mps.Client.Mfp.Hp.Statistics.Interface
{
    public interface IJobProcessor
    {
        bool QueueJob(string deviceId, string jobId, uint ordinal, string serverContextId, JobStatisticsData jobStatisticsData);
    }
}
