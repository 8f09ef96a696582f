// Namespaces the KM deployment files import without naming a type from them.
namespace Evritro.Mps.Client.Mfp.Common { }
namespace Evritro.Mps.Client.Mfp.Interfaces { }
namespace EvritroMpsMfpCommon { }
namespace ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Extensions { }
namespace ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Interface.AuthenticationConfigurationProvider { }
namespace ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Exceptions { internal static class NamespaceMarker { } }
namespace ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Exceptions.Interface { internal static class NamespaceMarker { } }
namespace ElteLix.Mps.Client.Mfp.Km.Deployment.Interfaces { internal static class NamespaceMarker { } }
