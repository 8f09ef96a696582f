// 001 imports these namespaces; the types it uses from them are the site's own (005, 040), so each marker only makes its namespace exist.
namespace Evritro.MpsClientMfpClientAuthCommon.Interface
{
    internal static class NamespaceMarker
    {
    }
}

namespace Evritro.MpsClientMfpClientAuthCommon.Extensions
{
    internal static class NamespaceMarker
    {
    }
}
