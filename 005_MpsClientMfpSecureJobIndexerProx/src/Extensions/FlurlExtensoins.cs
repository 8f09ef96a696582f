/*
 * Builds a Flurl client for a base URI whose requests go through a caller-supplied
 * HttpClientHandler, by installing a factory that returns that handler.
 */
using System;
using System.Net.Http;
using Flurl.Http;
using Flurl.Http.Configuration;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Extensions
{
    internal static class FlurlExtensoins
    {
        public static IFlurlClient CreateFlurlClient(this Uri uri, HttpClientHandler clientHandler)
        {
            var client = new FlurlClient(uri.ToString());

            client.Configure(settings =>
            {
                settings.HttpClientFactory = new ProxySupportedHttpClientFactory(clientHandler);
            });

            return client;
        }

        private class ProxySupportedHttpClientFactory : DefaultHttpClientFactory
        {
            private HttpClientHandler _clientHandler;

            public ProxySupportedHttpClientFactory(HttpClientHandler clientHandler)
            {
                this._clientHandler = clientHandler;
            }

            public override HttpMessageHandler CreateMessageHandler()
            {
                // Returns the same handler instance on every call instead of creating one, so
                // every client built this way shares it.
                return _clientHandler;
            }
        }
    }
}
