// Namespaces the controllers import from which they use no type.
namespace Mps.Client.Mfp.Service.Logging { internal static class NamespaceMarker { } }
namespace Mps.Client.Mfp.Service.Commons.Attributes { internal static class NamespaceMarker { } }
namespace Mps.Client.Mfp.Service.Commons.Models { internal static class NamespaceMarker { } }
