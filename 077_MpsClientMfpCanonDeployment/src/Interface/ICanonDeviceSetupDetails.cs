using mps.client.mfp.deployment.common.Interface;

namespace ElteLix.Mps.Client.Mfp.Canon.Deployment.Interface
{
    /// <summary>
    /// Device setup details with the settings the Canon app is configured with.
    /// </summary>
    public interface ICanonDeviceSetupDetails : IDeviceSetupDetails
    {
        string BaseUrl { get; set; }
        string TechnicianAccessKey { get; set; }
        string GetWorkFlowType();
    }
}
