using Evritro.Rest;

namespace Mps.Client.Mfp.Service.Commons.Utilities.Interface
{
    /// <summary>
    /// Protected per-machine store of the site service's client credentials.
    /// </summary>
    public interface ICredentialStorage
    {
        void Store(IClientCredentials obj);

        IClientCredentials Fetch();

        void Purge();
    }
}
