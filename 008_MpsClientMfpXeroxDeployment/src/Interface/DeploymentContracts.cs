using mps.client.mfp.deployment.common.Interface;
using Mps.Client.Mfp.Xerox.Utils.Implementation;
using Mps.Client.Mfp.Xerox.Utils.Interface;

namespace Mps.Client.Mfp.Xerox.Deployment.Interface
{
    /// <summary>
    /// Setup details of a Xerox device, filled from the deployment's key/value pairs.
    /// </summary>
    public interface IXeroxDeviceSetupDetails : IDeviceSetupDetails
    {
    }

    /// <summary>
    /// Installs and removes the solution on a Xerox device.
    /// </summary>
    public interface IXeroxDeviceSetupHandler : IDeviceSetupHandler
    {
    }

    /// <summary>
    /// One Xerox device driven through the install (Manage) and removal (Unmanage) steps.
    /// </summary>
    public interface IDevice
    {
        bool Manage(out string msg);

        bool Unmanage(out string msg);
    }

    /// <summary>
    /// Finds admin credentials that work on the device.
    /// </summary>
    public interface IXeroxCredentialManagement
    {
        bool IdentifyValidAdminCredentialAsync(IXeroxCredentialDetails credentialDetails, out AdminCredentialValidationResult adminCredentialValidationResult);
    }
}
