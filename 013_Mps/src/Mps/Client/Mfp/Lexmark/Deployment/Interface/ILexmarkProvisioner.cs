using Mps.Client.Mfp.Lexmark.Deployment.Implementation;

namespace ElteLix.Mps.Client.Mfp.Lexmark.Deployment.Interface
{
    public interface ILexmarkProvisioner
    {
        GenericResult InstallSolution();
        GenericResult UnInstallSolution();
        bool IsSolutionInstalled();
    }
}
