namespace Mps.Client.Mfp.Canon.Deployment.EWS.Interface
{
    public interface ISettingsPage
    {
        void Reboot(string deviceAddress);
        bool WaitForDeviceRestart(string deviceAddress);
    }
}
