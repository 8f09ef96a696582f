// Stand-in for DRADEVIO.OpenAPISDK.SequenceCommonLibrary: shared sequence types (device description, connection).
namespace DRADEVIO.OpenAPISDK.SequenceCommonLibrary.Convert { internal static class NamespaceMarker { } }
