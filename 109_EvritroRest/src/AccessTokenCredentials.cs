/*
 * Credentials that fill each outgoing request's Authorization header from a token provider, then
 * hand the request to the base credentials handling.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Evritro.Rest
{
    public class AccessTokenCredentials : ServiceClientCredentials
    {
        private readonly ITokenProvider _tokenProvider;

        public AccessTokenCredentials(ITokenProvider tokenProvider)
        {
            _tokenProvider = tokenProvider;
        }

        public override Task ProcessHttpRequestAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // Result blocks until the provider's task finishes, so the header is in place before
            // the base call runs.
            request.Headers.Authorization = _tokenProvider.GetAuthenticationHeaderAsync(cancellationToken).Result;

            return base.ProcessHttpRequestAsync(request, cancellationToken);
        }
    }
}
