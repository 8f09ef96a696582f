/*
 * Gets a bearer token string for a given customer from the identity service whose address comes
 * from the pull-print environment. Each GetTokenAsync call builds its own short-lived
 * ServiceTokenProvider with a fresh HTTP handler from the injected factory. It uses the shared
 * client credentials and a callback that always yields the requested customer id, and the provider
 * is disposed when the call ends. The constructor checks every dependency up front, so a missing
 * one fails at construction rather than at the first token request.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Evritro.IdentityModel;
using Evritro.Mps.SecurePullPrint.iMFP;
using Evritro.MpsClientMfpLibCommons.SecureJobIndexerProxy.Interface;

namespace Evritro.MpsClientMfpLibCommons.SecureJobIndexerProxy.Implementation
{
    public class ServiceClientTokenProvider : IServiceClientTokenProvider
    {
        private readonly Uri _identityServiceUri;
        private readonly IAuthenticationClientCredentialsProvider _clientCredentialsProvider;
        private readonly Func<HttpClientHandler> _httpClientHandlerFactory;
        private readonly ILogger<ServiceClientTokenProvider> _logger;

        public ServiceClientTokenProvider(
            ISecurePullPrintEnvironment sppEnvironment,
            IAuthenticationClientCredentialsProvider clientCredentialsProvider,
            Func<HttpClientHandler> httpClientHandlerFactory,
            ILogger<ServiceClientTokenProvider> logger)
        {
            if (sppEnvironment == null)
            {
                throw new ArgumentNullException(nameof(sppEnvironment));
            }

            // The URI is parsed once here, so a null or malformed IdentityServiceUri throws during
            // construction instead of on every token request.
            _identityServiceUri = new Uri(sppEnvironment.IdentityServiceUri);
            _clientCredentialsProvider =
                clientCredentialsProvider ?? throw new ArgumentNullException(nameof(clientCredentialsProvider));
            _httpClientHandlerFactory =
                httpClientHandlerFactory ?? throw new ArgumentNullException(nameof(httpClientHandlerFactory));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        public async Task<string> GetTokenAsync(Guid customerId, CancellationToken cancellationToken = default)
        {
            // The provider and the handler passed to it live only for this call, and each call
            // gets its own handler from the factory.
            using (var tokenProvider = new ServiceTokenProvider(
                _identityServiceUri,
                _clientCredentialsProvider,
                () => customerId,
                _httpClientHandlerFactory()
            ))
            {
                // Only the header's Parameter is returned, which is the token text without its
                // scheme.
                return (await tokenProvider.GetAuthenticationHeaderAsync(cancellationToken)).Parameter;
            }
        }
    }
}
