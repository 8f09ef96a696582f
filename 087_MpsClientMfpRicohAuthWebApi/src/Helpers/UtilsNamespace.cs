// StringHelpers and RicohAuthSessionController import this namespace but use no type from it; the marker only makes it exist.
namespace ElteLix.Mps.Client.Mfp.Utils
{
    internal static class NamespaceMarker
    {
    }
}
