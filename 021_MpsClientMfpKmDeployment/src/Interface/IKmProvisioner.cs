/*
 * Contract for provisioning a device by asset id. Implementations are initialized from setup
 * details, then install or uninstall the solution, authentication and secure pull print. Each
 * operation reports a GenericResult, and PrerequisiteNotMet exposes an unmet prerequisite.
 */
using Mps.Client.Mfp.Km.Commons.Enums;
using Mps.Client.Mfp.Km.Commons.Implementation;
using Mps.Client.Mfp.Km.Commons.Interface;
using System;

namespace Mps.Client.Mfp.Km.Deployment.Interface
{
    public interface IKmProvisioner
    {
        bool Initialized { get; set; }
        IDeviceConfigurator DeviceConfigurator { get; }
        ProvisioningPrerequisite PrerequisiteNotMet { get; }
        GenericResult Initialize(IKmDeviceSetupDetails setupDetails);
        GenericResult InstallSolution(Guid assetID);
        GenericResult UninstallSolution(Guid assetID);
        GenericResult InstallAuthentication(Guid assetID);
        GenericResult UninstallAuthentication(Guid assetID);
        GenericResult InstallSecurePullPrint(Guid assetID);
        GenericResult UninstallSecurePullPrint(Guid assetID);
    }
}
