// Stand-in for DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library: message namespaces the sequence layer imports without naming a type from them.
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtReportCounterNS { internal static class NamespaceMarker { } }
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtNotifySMBFBInfoNS { internal static class NamespaceMarker { } }
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtNotifyCostCenterResettingResultNS { internal static class NamespaceMarker { } }
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtNotifyCloseScreenNS { internal static class NamespaceMarker { } }
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtLogoutNotificationNS { internal static class NamespaceMarker { } }
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtClearUserPropertiesResultNS { internal static class NamespaceMarker { } }
namespace DRADEVIO.OpenAPISDK.MessageAuthBrowser5_0Library.IF.DevResExtAuthenticationStatusNS { internal static class NamespaceMarker { } }
