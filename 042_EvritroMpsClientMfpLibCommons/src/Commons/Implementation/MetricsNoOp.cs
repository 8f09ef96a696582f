namespace Evritro.MpsClientMfpLibCommons.Commons.Implementation
{

    /// <summary>
    /// IMetrics that discards every value and never configures or contacts a statsd server.
    /// </summary>
    public class MetricsNoOp : ElteLix.Mps.Client.Mfp.Interfaces.IMetrics
    {
        public void Counter<T>(string serviceName, string statName, T value, double sampleRate = 1, string[] tags = null)
        {
        }

        public void Histogram<T>(string serviceName, string statName, T value, double sampleRate = 1, string[] tags = null)
        {
        }
    }
}
