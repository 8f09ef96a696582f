using IdentityModel.Client;

using Evritro.DataProtection;
using Evritro.IdentityModel.Client;

using System;

using System.Net.Http;

using Evritro.Net.Http;
using Evritro.Net.Http.Authentication.MfpCustomerKey;
using Evritro.Net.Http.Canonicalization;




namespace Evritro.IdentityModel
{
    /// <summary>
    /// Extension methods for the single-purpose <see cref="OidcRegistrationClient"/>.  
    /// Use this only if you do not want to use the new HttpClientFactory or need to create OidcRegistrationClient with a pre-existing HttpClient.
    /// </summary>
    public static class MfpCustomerKeyExtensions
    {
        /// <summary>
        /// Create an <see cref="OidcRegistrationClient"/> that can participate in Cryptographic exchange with an identity service.
        /// Cryptographic exchange is performed using Evritro MFP Customer keys.
        /// Use this only if you do not want to use the new HttpClientFactory.  Without an HttpHClientFactory, it is difficult to properly dispose of HttpClients.
        /// </summary>
        /// <param name="reader">Reader for Evritro Customer Encryptions Keys.</param>
        [Obsolete("Create a 'CreateOidcRegistrationClientRequestSigner' and pass into the OidcRegistrationClient constructor as innerHttpMessageHandler")]
        public static OidcRegistrationClient OidcRegistrationClient(this IProtectedReader<MfpCustomerKey> reader, string address)
            => OidcRegistrationClient(new Evritro.DataProtection.MfpCustomerKeyCache(reader), address);
        /// <summary>
        /// Create an <see cref="OidcRegistrationClient"/> that can participate in Cryptographic exchange with an identity service.
        /// Cryptographic exchange is performed using Evritro MFP Customer keys.
        /// Use this only if you do not want to use the new HttpClientFactory.  Without an HttpHClientFactory, it is difficult to properly dispose of HttpClients.
        /// </summary>
        /// <param name="keyCache">Cache for Evritro Customer Encryptions Keys.</param>
        [Obsolete("Create a 'CreateOidcRegistrationClientRequestSigner' and pass into the OidcRegistrationClient constructor as innerHttpMessageHandler")]
        public static OidcRegistrationClient OidcRegistrationClient(this MfpCustomerKeyCache keyCache, string address)
        {
            // The signer is built around the cache it is given, so every request this client sends
            // is signed with keys from that same cache.
            var pipeline = CreateOidcRegistrationClientRequestSigner(keyCache);
            // The signer is the only delegating handler in the pipeline, with a fresh
            // HttpClientHandler as its inner handler. Nothing else holds that handler, so it is
            // released only when this client's HttpClient is disposed.
            return new OidcRegistrationClient(address, HttpClientFactory.CreatePipeline(new HttpClientHandler(), new[] { (DelegatingHandler)pipeline }));
        }
        /// <summary>
        /// Create an <see cref="HttpMessageHandler"/> that will sign all requests.
        /// </summary>
        /// <param name="reader">Reader for Evritro Customer Encryptions Keys.</param>
        /// <seealso cref="DelegatingHandler.InnerHandler"/>
        public static HttpMessageHandler CreateOidcRegistrationClientRequestSigner(this IProtectedReader<MfpCustomerKey> reader)
            => CreateOidcRegistrationClientRequestSigner(new MfpCustomerKeyCache(reader));
        /// <summary>
        /// Create an <see cref="HttpMessageHandler"/> that will sign all requests.
        /// </summary>
        /// <param name="keyCache">Cache for Evritro Customer Encryptions Keys.</param>
        /// <seealso cref="DelegatingHandler.InnerHandler"/>
        public static HttpMessageHandler CreateOidcRegistrationClientRequestSigner(this MfpCustomerKeyCache keyCache)
        {
            // A new canonicalizer is made for each signer, so signers built by separate calls
            // share no canonicalizer state. They share only the key cache passed in.
            var canonicalizer = new HttpMessageCanonicalizer();
            // Signing happens while the Authorization header is set. Any handler placed after this
            // one that changes the request will make it differ from what was signed.
            return new AuthorizationHeaderDelegatingHandler(new HttpMessageSignerAuthorizationHeaderProvider(new KeyFileHttpMessageSigner(keyCache, canonicalizer)));
        }
    }
}
