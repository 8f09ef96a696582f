// Namespaces the KM OpenAPI service files import without naming a type from them.
namespace Evritro.Mps.Client.Mfp.Interfaces { internal static class NamespaceMarker { } }
namespace Mps.Client.Mfp.Service.Commons.Models.AuthenticationServices { internal static class NamespaceMarker { } }
namespace ElteLix.Mps.MfpHpAccessoriesCallbackService.Interfaces.DataObjects { internal static class NamespaceMarker { } }
namespace Mps.Client.Mfp.Km.OpenApiService.Extensions { internal static class NamespaceMarker { } }
