// Stand-in for DRADEVIO.OpenAPISDK.MessageAuth4_9Library: message namespaces the sequence layer imports without naming a type from them.
namespace DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.AppResExtNotifyAuthenticateNS { internal static class NamespaceMarker { } }
