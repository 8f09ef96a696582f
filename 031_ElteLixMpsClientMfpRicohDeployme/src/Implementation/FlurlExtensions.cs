using System.Net.Http;
using Flurl.Http;
using Flurl.Http.Configuration;

namespace ElteLix.Mps.Client.Mfp.Ricoh.Deployment.Implementation
{
    /// <summary>
    /// Flurl Extensions for workaround configure proxy issue
    /// </summary>
    internal static class FlurlExtensions
    {
        /// <summary>
        /// This custom class overrides call to <see cref="DefaultHttpClientFactory"/>  CreateMessageHandler()
        /// in <see cref="ClientFlurlHttpSettings"/> to supply client handler with proxy. 
        /// Flurl v3.0.1 ignore this method when create http client.
        /// </summary>
        private class ProxySupportedHttpClientFactory : DefaultHttpClientFactory
        {
            /// <summary>
            /// The same handler instance is returned for every client this factory builds, so its
            /// proxy settings apply to all of them.
            /// </summary>
            private HttpClientHandler _clientHandler;

            public ProxySupportedHttpClientFactory(HttpClientHandler clientHandler)
            {
                _clientHandler = clientHandler;
            }

            /// <summary>
            /// Call to create message handler which we pass a custom <see cref="HttpClientHandler"/> with proxy.
            /// While again v3.0.1 has issue not calling this method at all.
            /// </summary>
            /// <returns></returns>
            public override HttpMessageHandler CreateMessageHandler()
            {
                return _clientHandler;
            }
        }

        /// <summary>
        /// This extension method will configure proxy per <see cref="IFlurlClient"/> with the supplied
        /// <see cref="HttpClientHandler"/>. Pass a <see cref="HttpClientHandler"/> with proper proxy settings to make it work.
        /// Flurl v 3.0.1 ignores proxy setting, which this extension method will workaround.
        /// </summary>
        /// <param name="uri">Endpoint Url to connect.</param>
        /// <param name="clientHandler"><see cref="HttpClientHandler"/> for proxy settings.</param>
        /// <returns>ClientFlurlHttpSettings with proxy configured.</returns>
        public static IFlurlClient CreateFlurlClient(this System.Uri uri, HttpClientHandler clientHandler)
        {
            // Each call builds a new client bound to this base URL, with its own factory and
            // settings.
            var flurlClient = new FlurlClient(uri.ToString());
            flurlClient.Configure(settings =>
        {
            // The factory is set on this client's settings only, so other Flurl clients and the
            // global settings are untouched.
            settings.HttpClientFactory = new ProxySupportedHttpClientFactory(clientHandler);
        });

            return flurlClient;
        }
    }
}
