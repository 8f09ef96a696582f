/*
 * Holds one job-accounting record as read-only values, built only through two factories. A job
 * that needs recording carries its colour and mono counts and a duplex flag. An ignored job keeps
 * only its ids and account, with zero counts and duplex false.
 */
namespace Mps.Client.Mfp.Xerox.Utils
{
    /// <summary>
    /// Description:    JBA Job Account Model
    /// </summary>
    public class JbaJob
    {
        public enum RecordState
        {
            RequiresRecording,
            Ignored,
        }

        public string SystemJobID { get; } = "";
        public string SystemJobType { get; } = "";
        /// <summary>
        /// Set by whichever factory built the job, and never changed after construction.
        /// </summary>
        public RecordState TrackState { get; }
        public string AccountId { get; } = "";
        public int ColorCount { get; }
        public int MonoCount { get; }
        public bool IsDuplex { get; }

        private JbaJob(string systemJobID, string systemJobType, RecordState state, string accountId, int colorCount, int monoCount, bool isDuplex)
        {
            SystemJobID = systemJobID;
            SystemJobType = systemJobType;
            TrackState = state;
            AccountId = accountId;
            ColorCount = colorCount;
            MonoCount = monoCount;
            IsDuplex = isDuplex;
        }

        public static JbaJob CreateRecordJob(string systemJobID, string systemJobType, string accountId, int colorCount, int monoCount, bool duplex)
        {
            return new JbaJob(systemJobID, systemJobType, RecordState.RequiresRecording, accountId, colorCount, monoCount, duplex);
        }

        /// <summary>
        /// Skips the count parameters, so ColorCount and MonoCount are 0 and IsDuplex is false.
        /// </summary>
        public static JbaJob CreateIgnoredJob(string systemJobID, string systemJobType, string accountId)
        {
            return new JbaJob(systemJobID, systemJobType, RecordState.Ignored, accountId, 0, 0, false);
        }
    }
}
