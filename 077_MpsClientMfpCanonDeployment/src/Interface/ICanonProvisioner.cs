using ElteLix.Mps.Client.Mfp.Canon.Deployment.Interface;
using Mps.Client.Mfp.Canon.Deployment.Implementation;

namespace Mps.Client.Mfp.Canon.Deployment.Interface
{
    /// <summary>
    /// Installs, checks and removes the Canon apps on one device (set DeviceDetails first).
    /// </summary>
    public interface ICanonProvisioner
    {
        ICanonDeviceSetupDetails DeviceDetails { get; set; }
        bool IsInstalled();
        bool VerifyPassword(string userName, string password);
        void CheckDeviceAvailability();
        GenericResult InstallSolution();
        GenericResult UnInstallSolution();
    }
}
