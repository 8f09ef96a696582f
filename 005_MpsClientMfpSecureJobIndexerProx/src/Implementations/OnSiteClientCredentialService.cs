/*
 * Supplies the client credentials used against the identity service. Stored credentials are reused
 * when present; otherwise a new OIDC client is registered and the result is stored.
 * ClientCredentials hands out one shared task that is created lazily, so the fetch runs on first
 * access and later callers receive the same task. A failure is written to the console, the lazy
 * task is replaced so the next access tries again, and the current task completes with null.
 * ResetClientCredentials purges storage and replaces the lazy task, which forces a fresh
 * registration on the next access.
 */
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Utilities.Interface;
using Evritro.DataProtection;
using Evritro.IdentityModel;
using Evritro.IdentityModel.Client;
using Evritro.IdentityModel.Models;
using Evritro.Net.Http;
using Evritro.Rest;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    public class OnSiteClientCredentialService : IClientCredentialStorage, IResetClientCredentials
    {
        private readonly ICredentialStorage _credentialStorage;
        private readonly ISecurePullPrintEnvironment _environment;
        private readonly IProtectedReader<MfpCustomerKey> _customerKeyReader;
        private readonly ICustomerIdProvider _customerIdProvider;
        private readonly Func<RegistrationResponse, IClientCredentials> _clientCredentialsFactory;
        private readonly HttpClientHandler _httpClientHandler;
        /// <summary>
        /// Not readonly because ResetLazyCredentials swaps in a new Lazy; callers that already hold
        /// the old task keep its result.
        /// </summary>
        private Lazy<Task<IClientCredentials>> _clientCredentials;

        public OnSiteClientCredentialService(
            ISecurePullPrintEnvironment environment,
            ICustomerIdProvider customerIdProvider,
            ICredentialStorage credentialStorage,
            IProtectedReader<MfpCustomerKey> customerKeyReader,
            Func<RegistrationResponse, IClientCredentials> clientCredentialsFactory,
            HttpClientHandler httpClientHandler)
        {
            _credentialStorage = credentialStorage;
            _environment = environment;
            _customerIdProvider = customerIdProvider;
            _customerKeyReader = customerKeyReader;
            _clientCredentialsFactory = clientCredentialsFactory;
            _httpClientHandler = httpClientHandler;
            
            ResetLazyCredentials();
        }

        /// <summary>
        /// Lazy's default thread-safety mode runs the factory only once, even under concurrent
        /// first access, so parallel callers share a single registration attempt.
        /// </summary>
        public Task<IClientCredentials> ClientCredentials => _clientCredentials.Value;

        private async Task<IClientCredentials> FetchClientCredentials()
        {
            try
            {
                var result = _credentialStorage.Fetch();
                // Both missing stored credentials and credentials without a ClientId count as
                // unregistered.
                if (result is null || result.ClientId is null)
                {
                    // The path is appended by plain string concatenation with no separator added,
                    // so the configured base must already end with one.
                    var registrationAddress = _environment.IdentityServiceUri + "login/client/registration";
                    // Registration requests are signed by a handler derived from the customer key,
                    // which sits in the HTTP pipeline together with the shared handler.
                    var requestSigner = _customerKeyReader.CreateOidcRegistrationClientRequestSigner();

                    var client = new OidcRegistrationClient(registrationAddress,
                        HttpClientFactory.CreatePipeline(_httpClientHandler, new[] { (DelegatingHandler)requestSigner }));

                    RegistrationResponse response;

                    // Cloud mode registers without the password grant, and local mode includes it.
                    if (_environment.UseCloudAuthentication)
                    {
                        response = await client.RegisterAsync(LocalOidcRegistrationRequestCreator.MfpCloudRegistrationRequest(_customerIdProvider.CustomerId));
                    }
                    else
                    {
                        response = await client.RegisterAsync(LocalOidcRegistrationRequestCreator.MfpLocalRegistrationRequest(_customerIdProvider.CustomerId));
                    }
                    
                    if (response.IsError)
                    {
                        // This throws into the catch below, so a registration error ends as a null
                        // result rather than an exception reaching the caller.
                        throw response.Exception ??
                              new Exception(response.Error);
                    }

                    result = _clientCredentialsFactory(response);
                    // Stored so that later fetches find a ClientId and skip registration.
                    _credentialStorage.Store(result);
                }

                return result;
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Exception: {ex.Message}");
                // Replacing the lazy here keeps the null-yielding task from being cached, so the
                // next read of ClientCredentials starts a fresh attempt.
                ResetLazyCredentials();
            }

            return null;
        }

        /// <summary>
        /// Purge runs first so the next fetch finds no stored credentials and registers again.
        /// </summary>
        public void ResetClientCredentials()
        {
            _credentialStorage.Purge();
            ResetLazyCredentials();
        }

        private void ResetLazyCredentials()
        {
            _clientCredentials = new Lazy<Task<IClientCredentials>>(FetchClientCredentials);
        }
    }
}
