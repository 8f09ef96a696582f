// Stand-in for DRADEVIO.OpenAPISDK.SequencePanelLibrary: panel screen/control data types.
namespace DRADEVIO.OpenAPISDK.SequencePanelLibrary.Facade { internal static class NamespaceMarker { } }
namespace DRADEVIO.OpenAPISDK.SequencePanelLibrary.Facade.DevRequests { internal static class NamespaceMarker { } }
namespace DRADEVIO.OpenAPISDK.SequencePanelLibrary.IF.Selections { internal static class NamespaceMarker { } }
