namespace Mps.Client.Mfp.Service.Commons.SppExtensions.Interfaces
{
    /// <summary>
    /// Registered by the secure-print proxy module as the site's client-credentials provider;
    /// no caller asks it for anything yet.
    /// </summary>
    public interface IClientCredentialsProvider
    {
    }

    public class ClientCredentialsProvider : IClientCredentialsProvider
    {
    }
}
