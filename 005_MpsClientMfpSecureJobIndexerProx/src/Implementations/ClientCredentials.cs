/*
 * A plain holder for a client id and secret. It is filled either by setting the properties or by
 * copying both values from a registration response.
 */
namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    using IdentityModel.Client;
    using Evritro.IdentityModel.Models;
    using Evritro.Rest;

    public class ClientCredentials : IClientCredentials
    {
        public string ClientId { get; set; }

        public string ClientSecret { get; set; }

        public ClientCredentials()
        {
        }

        public ClientCredentials(RegistrationResponse regInfo)
        {
            this.ClientId = regInfo.ClientId;
            this.ClientSecret = regInfo.ClientSecret;
        }
    }
}
