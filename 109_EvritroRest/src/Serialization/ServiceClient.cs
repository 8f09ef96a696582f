using System;
using System.Linq;
using System.Net.Http;
using Evritro.Rest.ClientRuntime;

namespace Evritro.Rest.Serialization
{
    /// <summary>
    /// Owns the HttpClient of a service client: the given delegating handlers in order, then a
    /// retry handler, then the root handler.
    /// </summary>
    public abstract class ServiceClient<TServiceClient> : IDisposable where TServiceClient : ServiceClient<TServiceClient>
    {
        private readonly RetryDelegatingHandler _retryHandler;
        private bool _disposed;

        protected ServiceClient(HttpClientHandler rootHandler, params DelegatingHandler[] handlers)
        {
            _retryHandler = new RetryDelegatingHandler { InnerHandler = rootHandler ?? CreateRootHandler() };

            HttpMessageHandler pipeline = _retryHandler;
            foreach (var handler in (handlers ?? new DelegatingHandler[0]).Where(h => h != null).Reverse())
            {
                handler.InnerHandler = pipeline;
                pipeline = handler;
            }

            HttpClient = new HttpClient(pipeline, true);
        }

        public HttpClient HttpClient { get; }

        protected static HttpClientHandler CreateRootHandler()
        {
            return new HttpClientHandler();
        }

        /// <summary>
        /// Null sends every request once.
        /// </summary>
        public void SetRetryPolicy(RetryPolicy retryPolicy)
        {
            _retryHandler.RetryPolicy = retryPolicy;
        }

        public void Dispose()
        {
            if (!_disposed)
            {
                _disposed = true;
                HttpClient.Dispose();
            }
        }
    }
}
