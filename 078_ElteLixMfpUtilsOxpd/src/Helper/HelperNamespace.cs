namespace ElteLix.Mfp.Utils.Oxpd.Helper
{
    /// <summary>
    /// Marker only: DeviceManager imports this namespace; none of its members are used.
    /// </summary>
    internal static class HelperNamespace
    {
    }
}
