/*
 * Holds the three string values that name environment failover modes: dynamic, disabled and
 * forced.
 */
namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    public static class EnvironmentFailoverModeResult
    {
        public const string Dynamic = "Dynamic";
        public const string Disabled = "Disabled";
        public const string Forced = "Forced";
    }
}
