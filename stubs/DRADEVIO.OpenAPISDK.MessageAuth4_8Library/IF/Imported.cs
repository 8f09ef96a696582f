// Stand-in for DRADEVIO.OpenAPISDK.MessageAuth4_8Library: message namespaces the sequence layer imports without naming a type from them.
namespace DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.AppReqExtGetUserConfigurationNS { internal static class NamespaceMarker { } }
namespace DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.AppResExtGetUserConfigurationNS { internal static class NamespaceMarker { } }
namespace DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.AppReqExtSetDefaultApplicationNS { internal static class NamespaceMarker { } }
namespace DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.AppResExtSetDefaultApplicationNS { internal static class NamespaceMarker { } }
namespace DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.AppReqExtNotifyLogoutNS { internal static class NamespaceMarker { } }
namespace DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.AppResExtNotifyLogoutNS { internal static class NamespaceMarker { } }
namespace DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.AppReqExtNotifyScreenDataNS { internal static class NamespaceMarker { } }
namespace DRADEVIO.OpenAPISDK.MessageAuth4_8Library.IF.AppResExtNotifyScreenDataNS { internal static class NamespaceMarker { } }
