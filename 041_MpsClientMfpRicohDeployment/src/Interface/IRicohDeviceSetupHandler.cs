using mps.client.mfp.deployment.common.Interface;

namespace Mps.Client.Mfp.Ricoh.Deployment.Interface
{
    /// <summary>
    /// The Ricoh device setup handler the provider hands out.
    /// </summary>
    public interface IRicohDeviceSetupHandler : IDeviceSetupHandler
    {
    }
}

// RicohDeviceSetupHandler imports this namespace but uses no type from it; the marker only makes it exist.
namespace Mps.Client.Mfp.Ricoh.Commons.Interface
{
    internal static class NamespaceMarker
    {
    }
}
