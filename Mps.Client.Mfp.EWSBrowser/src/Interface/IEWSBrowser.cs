namespace ElteLix.Mps.Client.Mfp.EWSBrowser.Interface
{
    /// <summary>
    /// A browser session on a device's embedded web server; pages fetched from it share its cookies.
    /// </summary>
    public interface IEWSBrowser
    {
        IEWSPage FetchPage(string url);

        string GetBrowserCookie(string cookieName, string url);

        void Close();
    }
}
