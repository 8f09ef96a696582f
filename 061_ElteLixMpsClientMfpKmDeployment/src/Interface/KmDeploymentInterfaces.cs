using System;
using mps.client.mfp.deployment.common.Interface;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Enums;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Implementation;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Interface;

namespace ElteLix.Mps.Client.Mfp.Km.Deployment.Interface
{
    /// <summary>
    /// Setup details of a KM device, read from the cloud's install request.
    /// </summary>
    public interface IKmDeviceSetupDetails : IDeviceSetupDetails
    {
        bool Initialized { get; set; }
    }

    public interface IKmDeviceSetupHandler : IDeviceSetupHandler
    {
    }

    /// <summary>
    /// Installs and removes the solution, authentication and secure pull-print parts on a device.
    /// </summary>
    public interface IKmProvisioner
    {
        bool Initialized { get; set; }
        IDeviceConfigurator DeviceConfigurator { get; }
        ProvisioningPrerequisite PrerequisiteNotMet { get; }
        GenericResult Initialize(IKmDeviceSetupDetails setupDetails);
        GenericResult InstallSolution(Guid assetID, string themeName);
        GenericResult UninstallSolution(Guid assetID);
        GenericResult InstallAuthentication(Guid assetID);
        GenericResult UninstallAuthentication(Guid assetID);
        GenericResult InstallSecurePullPrint(Guid assetID, string themeName);
        GenericResult UninstallSecurePullPrint(Guid assetID);
        GenericResult UnRegisterIcon(Guid assetId);
    }
}
