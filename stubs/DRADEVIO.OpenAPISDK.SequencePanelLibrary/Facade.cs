// Stand-in for DRADEVIO.OpenAPISDK.SequencePanelLibrary: panel screen/control data types.
namespace DRADEVIO.OpenAPISDK.SequencePanelLibrary.Facade { }
namespace DRADEVIO.OpenAPISDK.SequencePanelLibrary.Facade.DevRequests { }
