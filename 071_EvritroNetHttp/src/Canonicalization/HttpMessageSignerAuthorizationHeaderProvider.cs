using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace Evritro.Net.Http.Canonicalization
{
    /// <summary>
    /// Gives the Authorization header for a request: its signature by the signer.
    /// </summary>
    public class HttpMessageSignerAuthorizationHeaderProvider
    {
        private readonly IHttpMessageSigner _signer;

        public HttpMessageSignerAuthorizationHeaderProvider(IHttpMessageSigner signer)
        {
            _signer = signer ?? throw new ArgumentNullException(nameof(signer));
        }

        public virtual Task<AuthenticationHeaderValue> GetAuthorizationHeaderAsync(HttpRequestMessage request, CancellationToken cancellationToken = default)
        {
            return _signer.SignAsync(new HttpRequestMessageAdapter(request), cancellationToken);
        }
    }
}
