/*
 * Verifies a request's signature locally against the key held in an MfpCustomerKeyCache, using the
 * hash algorithm named in the header.
 */
using Evritro.DataProtection;
using Evritro.Net.Http.Canonicalization;
using System;
using System.Threading.Tasks;

namespace Evritro.Net.Http.Authentication.MfpCustomerKey
{
    public class KeyCacheHttpMessageValidator : HttpMessageValidator
    {
        private readonly MfpCustomerKeyCache _keyCache;
        public KeyCacheHttpMessageValidator(MfpCustomerKeyCache keyCache, IHttpMessageCanonicalizer httpMessageCanonicalizer)
            : base(httpMessageCanonicalizer)
        {
            _keyCache = keyCache ?? throw new ArgumentNullException("keyCache");
        }

        protected override async Task<bool> VerifySigantureAsync(AuthenticationParameters parameters, CanonicalizationResult canonicalizationResult)
        {
            var key = await _keyCache.GetAsync();
            // canonicalizationResult.Signature is the canonical data that was signed; it is
            // checked against the signature text taken from the header.
            return key.VerifyData(parameters.Algorithm, canonicalizationResult.Signature, parameters.Signature);
        }
    }
}
