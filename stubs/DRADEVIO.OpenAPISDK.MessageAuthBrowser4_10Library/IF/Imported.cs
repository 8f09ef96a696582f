// Stand-in for DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library: message namespaces the sequence layer imports without naming a type from them.
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevReqExtNotifyAuthenticateNS { internal static class NamespaceMarker { } }
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser4_10Library.IF.DevResExtNotifyAuthenticateNS { internal static class NamespaceMarker { } }
