/*
 * Base for validators that check a signed request. It reads the Authorization header and parses it
 * into AuthenticationParameters. It then rebuilds the canonical form of the message from the
 * header names the signer listed, and hands both to the subclass's VerifySigantureAsync.
 */
using Evritro.Net.Http.Canonicalization;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Evritro.Net.Http.Authentication.MfpCustomerKey
{
    public abstract class HttpMessageValidator : IHttpMessageValidator
    {
        private readonly IHttpMessageCanonicalizer _httpMessageCanonicalizer;

        /// <summary>
        /// Passed to the canonicalizer; a subclass can override it to canonicalize for a named
        /// service.
        /// </summary>
        public virtual string Service { get; } = "Any";

        protected HttpMessageValidator(IHttpMessageCanonicalizer httpMessageCanonicalizer)
        {
            _httpMessageCanonicalizer = httpMessageCanonicalizer ?? throw new ArgumentNullException(nameof(httpMessageCanonicalizer));
        }

        public virtual async Task<bool> ValidateAsync(IHttpMessage message, CancellationToken cancellationToken = default)
        {
            // A missing header throws KeyNotFoundException instead of returning false, so callers
            // see it apart from a failed signature.
            if (false == message.Headers.TryGetValue("Authorization", out var authorization))
            {
                throw new KeyNotFoundException("Header 'Authorization' missing from request.");
            }

            var authenticationParameters = new AuthenticationParameters(authorization);

            var canonicalizedRequest = await _httpMessageCanonicalizer.CanonicalizeMessageAsync(message, Service, authenticationParameters.Headers);

            return await VerifySigantureAsync(authenticationParameters, canonicalizedRequest);
        }

        protected abstract Task<bool> VerifySigantureAsync(AuthenticationParameters parameters, CanonicalizationResult canonicalizationResult);
    }
}
