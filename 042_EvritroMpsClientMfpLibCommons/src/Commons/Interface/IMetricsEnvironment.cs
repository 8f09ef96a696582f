namespace Evritro.MpsClientMfpLibCommons.Commons.Interface
{
    /// <summary>
    /// The server name, port and prefix populate the StatsdConfig built in
    /// Metrics.ConfigureMetrics.
    /// </summary>
    public interface IMetricsEnvironment
    {
        bool EnableMetrics { get; }

        string StatsdServerName { get; }
        int StatsdStatsdPort { get; }
        string StatsdPrefix { get; }
    }
}
