namespace Mps.Client.Mfp.Xerox.Auth.WebApi.Accounting.Interfaces
{
    /// <summary>
    /// Job accounting of the Xerox web API (registered by the module; no member is called).
    /// </summary>
    public interface IJobAccounting
    {
    }
}
