// Namespaces the KM deployment files import without naming a type from them.
namespace DRADEVIO.OpenAPISDK.PanelLibrary.Facade { }
namespace Mps.Client.Mfp.Km.Commons.Extensions { }
