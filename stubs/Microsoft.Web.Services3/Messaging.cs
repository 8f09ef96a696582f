// Stand-in for Microsoft.Web.Services3 (WSE 3): callers import the messaging namespace but use none of its types.

namespace Microsoft.Web.Services3.Messaging
{
    internal static class NamespaceMarker
    {
    }
}
