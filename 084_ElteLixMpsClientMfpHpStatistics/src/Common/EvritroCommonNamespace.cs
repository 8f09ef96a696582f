namespace Evritro.Mps.Client.Mfp.Common
{
    /// <summary>
    /// Marker only: StatisticsAutofacModule imports this namespace; none of its members are used.
    /// </summary>
    internal static class EvritroCommonNamespace
    {
    }
}
