// Stand-in for DRADEVIO.OpenAPISDK.SequenceAuthLibrary: a namespace one converter imports without naming a type from it.
namespace SDKCommonLibrary { internal static class NamespaceMarker { } }
