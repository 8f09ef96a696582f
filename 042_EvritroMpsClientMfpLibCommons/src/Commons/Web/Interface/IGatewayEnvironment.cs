namespace Evritro.MpsClientMfpLibCommons.Commons.Web.Interface
{
    /// <summary>
    /// The timeout is nullable; null means the environment sets no long-polling timeout.
    /// </summary>
    public interface IGatewayEnvironment
    {
        string Gatewayurl { get; }
        int? GatewayLongPollingTimeout { get; }
    }
}
