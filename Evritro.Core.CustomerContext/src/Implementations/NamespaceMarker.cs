// Callers import this namespace but use no type from it; the marker only makes the namespace exist.
namespace Evritro.Core.CustomerContext.Implementations
{
    internal static class NamespaceMarker
    {
    }
}
