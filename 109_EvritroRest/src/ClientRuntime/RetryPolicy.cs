using System;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Evritro.Rest.ClientRuntime
{
    /// <summary>
    /// How often a request is sent again after a transient failure (no answer, 408, 5xx).
    /// </summary>
    public class RetryPolicy
    {
        public RetryPolicy(int retryCount, TimeSpan delay)
        {
            RetryCount = retryCount;
            Delay = delay;
        }

        public int RetryCount { get; }

        public TimeSpan Delay { get; }
    }

    public class RetryDelegatingHandler : DelegatingHandler
    {
        public RetryPolicy RetryPolicy { get; set; }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            for (var attempt = 0; ; attempt++)
            {
                var retriesLeft = (RetryPolicy?.RetryCount ?? 0) - attempt;
                HttpResponseMessage response;
                try
                {
                    response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
                }
                catch (HttpRequestException) when (retriesLeft > 0)
                {
                    await Task.Delay(RetryPolicy.Delay, cancellationToken).ConfigureAwait(false);
                    continue;
                }

                if (retriesLeft <= 0 || !(response.StatusCode == HttpStatusCode.RequestTimeout || (int)response.StatusCode >= 500))
                {
                    return response;
                }

                response.Dispose();
                await Task.Delay(RetryPolicy.Delay, cancellationToken).ConfigureAwait(false);
            }
        }
    }
}
