// Stand-in for DRADEVIO.OpenAPISDK.SequenceCommonLibrary: shared sequence types (device description, connection).
namespace DRADEVIO.OpenAPISDK.SequenceCommonLibrary.messageInfoInternal { internal static class NamespaceMarker { } }
namespace DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.comnCommon { internal static class NamespaceMarker { } }
namespace DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.CommonLibrarySettingNS { internal static class NamespaceMarker { } }
namespace DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceCommunicationSettingNS { internal static class NamespaceMarker { } }
namespace DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.ControlDataNS { internal static class NamespaceMarker { } }
namespace DRADEVIO.OpenAPISDK.Util.Util { internal static class NamespaceMarker { } }
namespace DRADEVIO.OpenAPISDK.SequenceContext { internal static class NamespaceMarker { } }
