using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Evritro.Net.Http.Canonicalization
{
    /// <summary>
    /// Sets the Authorization header of every request it passes on.
    /// </summary>
    public class AuthorizationHeaderDelegatingHandler : DelegatingHandler
    {
        private readonly HttpMessageSignerAuthorizationHeaderProvider _provider;

        public AuthorizationHeaderDelegatingHandler(HttpMessageSignerAuthorizationHeaderProvider provider)
        {
            _provider = provider ?? throw new ArgumentNullException(nameof(provider));
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            request.Headers.Authorization = await _provider.GetAuthorizationHeaderAsync(request, cancellationToken).ConfigureAwait(false);
            return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        }
    }
}
