// Callers import these namespaces but use no type from them; each marker only makes its namespace exist.

namespace Mps.Client.Mfp.WebHost.Extensions
{
    internal static class NamespaceMarker
    {
    }
}

namespace Mps.Client.Mfp.Web.Commons
{
    internal static class NamespaceMarker
    {
    }
}

namespace Mps.Client.Mfp.Web.Commons.Interfaces
{
    internal static class NamespaceMarker
    {
    }
}
