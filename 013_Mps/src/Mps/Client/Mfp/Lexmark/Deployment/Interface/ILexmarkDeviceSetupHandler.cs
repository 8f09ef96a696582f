using mps.client.mfp.deployment.common.Interface;

namespace ElteLix.Mps.Client.Mfp.Lexmark.Deployment.Interface
{
    public interface ILexmarkDeviceSetupHandler : IDeviceSetupHandler
    {
    }
}
