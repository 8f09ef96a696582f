/*
 * Carries one end-of-job event into JobProcessor's queue: the device ID, job ID, ordinal, server
 * context and parsed statistics. The parameterized constructor turns null arguments into empty
 * strings and an empty JobStatisticsData. The parameterless one, used with object initializers,
 * leaves the values null.
 */
using OXPd.Domain.Statistics;

namespace ElteLix.Mps.Client.Mfp.Hp.Statistics.Implementation
{
    public class EndOfJobNotification
    {
        public string DeviceId { get; set; }
        public string JobId { get; set; }
        public uint Ordinal { get; set; }
        public string ServerContextId { get; set; }
        public JobStatisticsData JobStatisticsData { get; set; }

        public EndOfJobNotification(string deviceId, string jobId, uint ordinal, string serverContextId, JobStatisticsData jobStatisticsData)
        {
            DeviceId = deviceId ?? "";
            JobId = jobId ?? "";
            Ordinal = ordinal;
            ServerContextId = serverContextId ?? "";
            JobStatisticsData = jobStatisticsData ?? new JobStatisticsData();
        }

        public EndOfJobNotification()
        {
        }
    }
}
