// SolvimexScanController imports this namespace but uses no type from it; the marker only makes it exist.
namespace MpsClient.Solvimex.WebApi.Models
{
    internal static class NamespaceMarker
    {
    }
}
