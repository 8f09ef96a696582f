using System.Collections.Generic;
using mps.client.mfp.deployment.common.Implementation;

namespace mps.client.mfp.deployment.common.Interface
{
    /// <summary>
    /// Installs or removes the solution on one device from the setup details the deployment sends.
    /// </summary>
    public interface IDeviceSetupHandler
    {
        void Install(IDictionary<string, string> setupDetails, out InstallResult installResult);

        void Uninstall(IDictionary<string, string> setupDetails, out UninstallResult uninstallResult);
    }
}
