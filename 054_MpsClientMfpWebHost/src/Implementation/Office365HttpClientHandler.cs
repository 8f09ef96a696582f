/*
 * An HttpClientHandler that sets every outgoing request to HTTP/1.0 before passing it on to the
 * standard send pipeline.
 */
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.WebHost.Implementation
{
    internal class Office365HttpClientHandler : HttpClientHandler
    {
        protected override Task<HttpResponseMessage>
            SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // Overwrites whatever version the caller set.
            request.Version = HttpVersion.Version10;
            return base.SendAsync(request, cancellationToken);
        }
    }
}
