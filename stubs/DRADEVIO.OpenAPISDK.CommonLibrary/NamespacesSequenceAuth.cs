// Stand-in for the printer SDK: namespaces the authentication sequence library imports without naming a type from them.
namespace DRADEVIO.OpenAPISDK.CommonLibrary.Util { internal static class NamespaceMarker { } }
namespace DRADEVIO.OpenAPISDK.CommonLibrary.Framework { internal static class NamespaceMarker { } }
namespace DRADEVIO.OpenAPISDK.CommonLibrary.Common { internal static class NamespaceMarker { } }
namespace DRADEVIO.OpenAPISDK.CommonLibrary.Facade.ExThreadPool { internal static class NamespaceMarker { } }
namespace DRADEVIO.OpenAPISDK.CommonLibrary.Facade.Utility.Helper { internal static class NamespaceMarker { } }
