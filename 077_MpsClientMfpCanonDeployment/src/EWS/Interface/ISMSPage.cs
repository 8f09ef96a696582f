namespace Mps.Client.Mfp.Canon.Deployment.EWS.Interface
{
    public interface ISMSPage
    {
        void ExecuteInstallProcess(string type, string jarFilePath, string licenseFilePath);
        void ExecuteUninstallProcess(string type, string username, string password);
    }
}
