// Callers import this namespace but use no type from it; the marker only makes the namespace exist.

namespace Mps.Client.Mfp.Xerox.Utils.DeviceConfig
{
    internal static class NamespaceMarker
    {
    }
}
