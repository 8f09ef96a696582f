/*
 * Metrics settings: an on/off switch, the StatsD server name and port, and the metric name prefix.
 */
namespace Mps.Client.Mfp.Service.Commons.Interfaces
{    
    public interface IMetricsEnvironment
    {
        bool EnableMetrics { get; }
        string StatsdServerName { get; }
        int StatsdStatsdPort { get; }
        string StatsdPrefix { get; }
    }
}
