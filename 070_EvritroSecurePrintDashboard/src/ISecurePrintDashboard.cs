namespace Evritro.SecurePrintDashboard
{
    /// <summary>
    /// Client contract of the secure print dashboard: its health probes and the failover state.
    /// </summary>
    public interface ISecurePrintDashboard : IHealth, IState
    {
    }
}
