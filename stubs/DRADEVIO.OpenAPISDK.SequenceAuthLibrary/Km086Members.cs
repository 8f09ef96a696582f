// Stand-in for DRADEVIO.OpenAPISDK.SequenceAuthLibrary: namespaces the KM OpenAPI service (086) imports without naming a type from them.
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.Exceptions { internal static class NamespaceMarker { } }
