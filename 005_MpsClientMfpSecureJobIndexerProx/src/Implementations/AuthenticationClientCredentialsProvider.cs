/*
 * Turns stored client credentials into authentication credentials. It awaits the storage's
 * credential task and copies the client id and secret into a new AuthenticationClientCredentials.
 */
namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    using System;
    using System.Threading.Tasks;
    using Evritro.IdentityModel;
    using Evritro.Rest;

    public class AuthenticationClientCredentialsProvider : IAuthenticationClientCredentialsProvider
    {
        private readonly IClientCredentialStorage _clientCredentialStorage;

        public AuthenticationClientCredentialsProvider(IClientCredentialStorage clientCredentialStorage)
        {
            this._clientCredentialStorage = clientCredentialStorage;
        }

        public async Task<AuthenticationClientCredentials> GetAuthenticationClientCredentialsAsync()
        {
            // The storage is awaited again on every call, so any caching or failure comes from the
            // storage implementation. A null result would throw on the property reads below.
            var credentials = await this._clientCredentialStorage.ClientCredentials;
            return new AuthenticationClientCredentials
            {
                ClientId = credentials.ClientId,
                ClientSecret = credentials.ClientSecret,
            };
        }
    }
}
