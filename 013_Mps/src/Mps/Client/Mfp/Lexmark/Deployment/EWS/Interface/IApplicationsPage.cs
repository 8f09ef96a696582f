namespace Mps.Client.Mfp.Lexmark.Deployment.EWS.Interface
{
    public interface IApplicationsPage
    {
        void ExecuteInstallProcess(string appPath);
        void ExecuteUninstallProcess(string appName);
    }
}
