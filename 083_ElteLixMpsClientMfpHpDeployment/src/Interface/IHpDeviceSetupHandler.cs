using mps.client.mfp.deployment.common.Interface;

namespace ElteLix.Mps.Client.Mfp.Hp.Deployment.Interface
{
    /// <summary>
    /// Checks, installs and uninstalls the solution on an HP device over OXPd.
    /// </summary>
    public interface IHpDeviceSetupHandler : IDeviceSetupHandler, IDeviceSetupChecker
    {
    }
}
