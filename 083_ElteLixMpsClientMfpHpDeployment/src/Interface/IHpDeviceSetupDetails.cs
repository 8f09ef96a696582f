using mps.client.mfp.deployment.common.Interface;

namespace ElteLix.Mps.Client.Mfp.Hp.Deployment.Interface
{
    /// <summary>
    /// The setup details of an HP device, read from the deployment request.
    /// </summary>
    public interface IHpDeviceSetupDetails : IDeviceSetupDetails
    {
    }
}
