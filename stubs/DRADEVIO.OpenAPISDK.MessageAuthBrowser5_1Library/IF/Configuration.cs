// Stand-in for DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library: namespace of configuration types the sequence layer imports.
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_1Library.IF.Configuration { internal static class NamespaceMarker { } }
