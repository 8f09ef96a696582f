// Stand-in for DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library: namespace of value types the sequence layer imports.
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_11Library.IF.Values { internal static class NamespaceMarker { } }
