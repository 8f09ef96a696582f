/*
 * Sends a registration request as JSON by POST to a fixed address and turns either the HTTP reply
 * or a send failure into a RegistrationResponse. DynamicRegistrationClient owns one HttpClient,
 * built over a message handler the caller supplies, and disposes it once. OidcRegistrationClient
 * adds credentials and the send itself. For each request, a bearer token takes priority over the
 * client id and secret, which go into a basic header in one of two styles.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

using IdentityModel.Client;
using Evritro.IdentityModel.Models;

namespace Evritro.IdentityModel.Client
{
    public class DynamicRegistrationClient
        : IDisposable
    {
        /// <summary>
        /// Created once in the constructor and shared with subclasses. Every request from this
        /// instance goes through it until Dispose(bool) releases it.
        /// </summary>
        protected readonly HttpClient Client;

        private bool _disposed = false;

        public string Address { get; }

        public DynamicRegistrationClient(string address)
          : this(address, new HttpClientHandler()) { }
        public DynamicRegistrationClient(string address, HttpMessageHandler innerHttpMessageHandler)
        {
            if (innerHttpMessageHandler == null)
                throw new ArgumentNullException(nameof(innerHttpMessageHandler));

            Client = new HttpClient(innerHttpMessageHandler);
            // The defaults are cleared before adding, so application/json is the only Accept type
            // sent with each request.
            Client.DefaultRequestHeaders.Accept.Clear();
            Client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            Address = address ?? throw new ArgumentNullException(nameof(address));
        }

        /// <summary>
        /// Timeout of underlying HttpClient
        /// </summary>
        public TimeSpan Timeout { set => Client.Timeout = value; }

        /// <summary>
        /// IDisposable pattern
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes underlying HttpClient
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // The flag is set before disposing, so a second Dispose call does nothing. A call with
            // disposing false also does nothing.
            if (disposing && !_disposed)
            {
                _disposed = true;
                Client.Dispose();
            }
        }
    }

    /// <summary>
    /// Client for dynamic OIDC registration
    /// </summary>
    public class OidcRegistrationClient : DynamicRegistrationClient
    {
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
        /// <summary>
        /// Style to use when providing client credentials in basic authentication header
        /// </summary>
        public BasicAuthenticationHeaderStyle BasicAuthenticationHeaderStyle { get; set; }


        public OidcRegistrationClient(string address, HttpMessageHandler innerHttpMessageHandler)
            : base(address, innerHttpMessageHandler)
        {
        }

        /// <summary>
        /// Instanties a new instance of the <see cref="OidcRegistrationClient"/> class.
        /// </summary>
        public OidcRegistrationClient(string address) : base(address)
        {
        }

        /// <summary>
        /// Sends a registration request async.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        public async Task<RegistrationResponse> RegisterAsync(RegistrationRequest request, string token = null, CancellationToken cancellationToken = default)
        {
            var r = new HttpRequestMessage(HttpMethod.Post, Address)
            {
                Content = new StringContent(
                    JsonSerializer.Serialize(request),
                    Encoding.UTF8,
                    "application/json")
            };

            // A null, empty or whitespace token counts as absent, and the client id is checked
            // next. If both are absent, the request goes out with no Authorization header.
            if (!string.IsNullOrWhiteSpace(token))
            {
                r.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            }
            else if (!string.IsNullOrWhiteSpace(ClientId))
            {
                // Rfc6749 form-encodes the id and secret before building the basic value, while
                // Rfc2617 uses them as given. Any other enum value throws here, before sending, so
                // the error reaches the caller as an exception instead of a response.
                switch (BasicAuthenticationHeaderStyle)
                {
                    case BasicAuthenticationHeaderStyle.Rfc6749:
                        r.Headers.Authorization = new BasicAuthenticationOAuthHeaderValue(ClientId, ClientSecret);
                        break;
                    case BasicAuthenticationHeaderStyle.Rfc2617:
                        r.Headers.Authorization = new BasicAuthenticationHeaderValue(ClientId, ClientSecret);
                        break;
                    default:
                        throw new InvalidOperationException("Invalid basic authentication header style");
                }
            }

            HttpResponseMessage httpResponse;

            // Only failures of the send itself, including cancellation through the token, become
            // an error response. A reply with a non-success status still goes to
            // FromHttpResponseAsync below.
            try
            {
                httpResponse = await Client.SendAsync(r, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                return ProtocolResponse.FromException<RegistrationResponse>(ex);
            }

            return await ProtocolResponse.FromHttpResponseAsync<RegistrationResponse>(httpResponse).ConfigureAwait(false);
        }
    }
}
