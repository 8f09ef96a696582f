using Evritro.Rest;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    /// <summary>
    /// Supplies the site service's client credentials (on site: registered and stored locally;
    /// in the cloud: read from the credential store).
    /// </summary>
    public interface IClientCredentialStorage
    {
        Task<IClientCredentials> ClientCredentials { get; }
    }
}
