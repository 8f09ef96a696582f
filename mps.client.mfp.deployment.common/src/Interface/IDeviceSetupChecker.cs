using System.Collections.Generic;
using mps.client.mfp.deployment.common.Implementation;

namespace mps.client.mfp.deployment.common.Interface
{
    /// <summary>
    /// Device checks a setup handler can offer besides install and uninstall: whether the device
    /// meets the prerequisites and whether the solution is installed on it.
    /// </summary>
    public interface IDeviceSetupChecker
    {
        void CheckPrerequisites(IDictionary<string, string> setupDetails, out CheckPrerequisitesResult checkPrerequisitesResult);

        void CheckInstall(IDictionary<string, string> setupDetails, out CheckInstallResult checkInstallResult);
    }
}
