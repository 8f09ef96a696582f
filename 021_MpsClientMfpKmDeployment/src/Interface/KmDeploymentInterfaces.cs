using mps.client.mfp.deployment.common.Interface;

namespace Mps.Client.Mfp.Km.Deployment.Interface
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
}
