namespace Evritro.Mps.SecurePullPrint.iMFP
{
    /// <summary>
    /// An access token for an external storage provider, issued by the data service in exchange for
    /// the user's token. Idtyp tells an app-only token from one that acts for the user ("app+user").
    /// </summary>
    public class ExternalAccessToken
    {
        public string Token { get; set; }

        public string Idtyp { get; set; }
    }
}
