namespace Mps.Client.Mfp.Lexmark.Deployment.EWS.Interface
{
    public interface ILoginPage
    {
        void Login(string userName, string password);
        void SelectLogonType(string type);
        bool IsUserLoggedIn();
        void Logout();
    }
}
