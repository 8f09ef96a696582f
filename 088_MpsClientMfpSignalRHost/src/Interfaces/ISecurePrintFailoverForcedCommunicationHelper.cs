namespace Mps.Client.Mfp.SignalRHost.Interfaces
{
    /// <summary>
    /// Forwards secure-print failover changes of the settings service to the devices; the hub takes it so it is
    /// created (and subscribed) with the first connection.
    /// </summary>
    public interface ISecurePrintFailoverForcedCommunicationHelper
    {
    }
}
