/*
 * Creates Flurl clients for a base URI that send requests through a handler the caller supplies,
 * such as one carrying proxy settings. This works by swapping in a factory whose only change is
 * which message handler it returns.
 */
using Flurl.Http;
using Flurl.Http.Configuration;
using System;
using System.Net.Http;

namespace Evritro.MpsClientMfpHpDeviceAuth.Helper
{
    public static class FlurlExtensoins
    {
        public static IFlurlClient CreateFlurlClient(this Uri uri, HttpClientHandler clientHandler)
        {
            return new FlurlClient(uri.ToString()).Configure(settings => { settings.HttpClientFactory = new ProxySupportedHttpClientFactory(clientHandler); });
        }

        private class ProxySupportedHttpClientFactory : DefaultHttpClientFactory
        {
            public ProxySupportedHttpClientFactory(HttpClientHandler clientHandler)
            {
                _clientHandler = clientHandler;
            }

            private HttpClientHandler _clientHandler;

            /// <summary>
            /// The same handler instance is returned on every call, so all HTTP clients this
            /// factory builds share the caller's handler.
            /// </summary>
            public override HttpMessageHandler CreateMessageHandler()
            {
                return _clientHandler;
            }
        }
    }
}
