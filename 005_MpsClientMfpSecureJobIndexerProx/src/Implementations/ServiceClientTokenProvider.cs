/*
 * Obtains bearer token strings for service calls made on behalf of a given customer. The
 * constructor reads the identity service address once and keeps the credential provider and
 * handler factory. GetTokenAsync then builds a fresh ServiceTokenProvider for each call, with a
 * new HTTP handler from the factory. It asks that provider for an authentication header and
 * returns only the header's parameter.
 */
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Evritro.IdentityModel;
using Evritro.Mps.SecurePullPrint.iMFP;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    public class ServiceClientTokenProvider : IServiceClientTokenProvider
    {
        private readonly Uri _identityServiceUri;
        private readonly IAuthenticationClientCredentialsProvider _clientCredentialsProvider;
        private readonly Func<HttpClientHandler> _httpClientHandlerFactory;
        private readonly ILogProvider _logger;

        public ServiceClientTokenProvider(ISecurePullPrintEnvironment sppEnvironment,
            IAuthenticationClientCredentialsProvider clientCredentialsProvider,
            Func<HttpClientHandler> httpClientHandlerFactory,
            ILogProvider logger)
        {
            if (sppEnvironment == null)
            {
                throw new ArgumentNullException(nameof(sppEnvironment));
            }

            // new Uri throws when IdentityServiceUri is null or not an absolute URI, so a bad
            // setting fails at construction rather than at token time.
            _identityServiceUri = new Uri(sppEnvironment.IdentityServiceUri);
            _clientCredentialsProvider = clientCredentialsProvider ?? throw new ArgumentNullException(nameof(clientCredentialsProvider));
            _httpClientHandlerFactory = httpClientHandlerFactory ?? throw new ArgumentNullException(nameof(httpClientHandlerFactory));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        public async Task<string> GetTokenAsync(Guid customerId, CancellationToken cancellationToken = default)
        {
            // The customer id is captured in a lambda so the token is requested for that customer;
            // the provider is disposed when the using block ends.
            using (var tokenProvider = new ServiceTokenProvider(_identityServiceUri, _clientCredentialsProvider, () => customerId, _httpClientHandlerFactory()))
            {
                var authenticationHeaderValue = await tokenProvider.GetAuthenticationHeaderAsync(cancellationToken);
                // For a header such as "Bearer abc", Parameter is "abc", so callers get the raw
                // token without its scheme.
                return authenticationHeaderValue.Parameter;
            }
        }
    }
}
