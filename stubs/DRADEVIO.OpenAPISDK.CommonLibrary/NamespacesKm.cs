// Stand-in for the printer SDK: namespaces the KM deployment code imports without naming a type from them.
namespace DRADEVIO.OpenAPISDK.AuthenticationLibrary { internal static class NamespaceMarker { } }
namespace DRADEVIO.OpenAPISDK.CommonLibrary.Error { internal static class NamespaceMarker { } }
