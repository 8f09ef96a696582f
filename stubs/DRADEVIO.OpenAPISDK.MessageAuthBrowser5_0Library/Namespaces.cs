// Stand-in for DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library: namespaces the sequence layer imports.
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.MessageCommon { internal static class NamespaceMarker { } }
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.DevLogManager { internal static class NamespaceMarker { } }
