/*
 * Signs an outgoing message by canonicalizing it and signing the canonical data with the cached
 * key under the default algorithm. It returns the resulting values as an Authorization header
 * value.
 */
using Evritro.DataProtection;
using Evritro.Net.Http.Canonicalization;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Evritro.Net.Http.Authentication.MfpCustomerKey
{
    public class KeyFileHttpMessageSigner : IHttpMessageSigner
    {
        private readonly MfpCustomerKeyCache _keyCache;
        private readonly IHttpMessageCanonicalizer _httpMessageCanonicalizer;

        public virtual string Service { get; } = "Any";

        public KeyFileHttpMessageSigner(MfpCustomerKeyCache keyCache, IHttpMessageCanonicalizer httpMessageCanonicalizer)
        {
            _keyCache = keyCache ?? throw new ArgumentNullException(nameof(keyCache));
            _httpMessageCanonicalizer = httpMessageCanonicalizer ?? throw new ArgumentNullException(nameof(httpMessageCanonicalizer));
        }

        public virtual async Task<System.Net.Http.Headers.AuthenticationHeaderValue> SignAsync(IHttpMessage message, CancellationToken cancellationToken = default)
        {
            // No header list is passed, so the canonicalizer picks the headers. Their names go
            // into Headers so a validator can canonicalize the same set.
            var canonicalizedRequest = await _httpMessageCanonicalizer.CanonicalizeMessageAsync(message, Service);
            var key = await _keyCache.GetAsync();
            var signature = key.SignData(AuthenticationParameters.DefaultAlgorithm, canonicalizedRequest.Signature);

            // The parameterless constructor keeps Scheme CK_RSA and Algorithm at the default used
            // for signing. The cast runs the implicit operator that base64-encodes Parameter.
            return (AuthenticationParameters)new AuthenticationParameters
            {
                Credentials = key.CustomerId,
                Headers = canonicalizedRequest.CanonicalizedHttpHeaders,
                Signature = signature
            };
        }
    }
}
