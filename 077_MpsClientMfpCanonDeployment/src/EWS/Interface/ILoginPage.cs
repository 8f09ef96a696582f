using ElteLix.Mps.Client.Mfp.EWSBrowser.Interface;

namespace Mps.Client.Mfp.Canon.Deployment.EWS.Interface
{
    public interface ILoginPage
    {
        IEWSPage Login(string userName, string password);
    }
}
