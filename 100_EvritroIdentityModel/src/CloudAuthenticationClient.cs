/*
 * Signs a person in against a per-customer token endpoint by card, username or email with PIN,
 * user principal name, one-time authorization code or PIN code. Each method first checks its flow
 * against Options.SupportedAuthenticationFlows. All but the one-time code then turn the credential
 * into a key through Options.KeyProvider. Each builds a token request with credentials from
 * Options.ClientCredentialsProvider, merges in the caller's claims and extra values, sends it to
 * TokenEndpoint for the given customer, and returns what ValidateAsync makes of the response.
 */
using IdentityModel;
using IdentityModel.Client;
using Evritro.IdentityModel.AuthenticationMethods;
using Evritro.IdentityModel.Extensions;
using Evritro.IdentityModel.Results;
using Evritro.IdentityModel.Validation;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;

namespace Evritro.IdentityModel
{
    /// <summary>
    /// Because Options is typed as TOptions, KeyProvider and SupportedAuthenticationFlows from
    /// CloudAuthenticationClientOptions can be read without casts.
    /// </summary>
    public class CloudAuthenticationClient<TOptions> : AuthenticationClient<TOptions>, ICloudAuthenticationClient<TOptions> where TOptions : CloudAuthenticationClientOptions
    {
        /// <summary>
        /// Passes the options and both validators unchanged to AuthenticationClient; this class
        /// adds no state of its own.
        /// </summary>
        public CloudAuthenticationClient(TOptions options, ITokenResponseValidator tokenResponseValidator, IIdentityTokenValidator identityTokenValidator) : base(options, tokenResponseValidator, identityTokenValidator)
        {
        }

        
        /// <summary>
        /// Same as the other constructor, but it also hands an inner HttpMessageHandler to the base
        /// client.
        /// </summary>
        public CloudAuthenticationClient(TOptions options, ITokenResponseValidator tokenResponseValidator, IIdentityTokenValidator identityTokenValidator, HttpMessageHandler innerHttpMessageHandler) : base(options, tokenResponseValidator, identityTokenValidator,innerHttpMessageHandler)
        {
        }
        
        /// <summary>
        /// Hashes the card through KeyProvider.CardAsync and sends that key with a card login
        /// grant. Claims go through ClaimsToDictionary and extra through Helpers.ObjectToDictionary
        /// before Helpers.Merge combines them into the grant's extra parameters.
        /// </summary>
        public virtual async Task<AuthenticationResult> AuthenticateCardAsync(Guid customerId, string card, IEnumerable<Claim> claims = null, string scope = null, object extra = null, CancellationToken cancellationToken = default)
        {
            // The flag test runs before any hashing or network call, so an unsupported flow throws
            // NotSupportedException and sends nothing.
            if (!Options.SupportedAuthenticationFlows.HasFlag(SupportedAuthenticationFlows.Card))
            {
                throw new NotSupportedException($"Authentication flow '{SupportedAuthenticationFlows.Card}' is not supported!");
            }

            // With CloudAuthenticationKeyProvider and its default factory, this is the SHA-256 of
            // the card text as 64 lowercase hex characters.
            var providerKey = await Options.KeyProvider.CardAsync(card);

            // gather and validate parameters
            var tokenRequest = new TokenRequest()
                .SetClientCredentials(await Options.ClientCredentialsProvider.GetAuthenticationClientCredentialsAsync())
                .RequestResourceOwnerCardLoginGrantAsync(providerKey, scope: scope,
                    Helpers.Merge(ClaimsToDictionary(claims), Helpers.ObjectToDictionary(extra)));

            // request and validate token
            var tokenResponse = await (await GetHttpClient()).RequestTokenAsync(tokenRequest.SetTokenEndpoint(TokenEndpoint, customerId), cancellationToken);
            // The raw token response is not handed back; the inherited ValidateAsync turns it into
            // the AuthenticationResult.
            return await ValidateAsync(tokenResponse);
        }

        public virtual async Task<AuthenticationResult> AuthenticateUsernameAndPinAsync(Guid customerId, string userName, string pin, IEnumerable<Claim> claims = null, string scope = null, object extra = null, CancellationToken cancellationToken = default)
        {
            if (!Options.SupportedAuthenticationFlows.HasFlag(SupportedAuthenticationFlows.UsernameAndPin))
            {
                throw new NotSupportedException($"Authentication flow '{SupportedAuthenticationFlows.UsernameAndPin}' is not supported!");
            }

            // With the default provider the key is the hash of the text "userName:pin", so user
            // "a" with PIN "12" hashes "a:12".
            var providerKey = await Options.KeyProvider.UsernameAndPinAsync(userName, pin);

            // gather and validate parameters
            var tokenRequest = new TokenRequest()
                .SetClientCredentials(await Options.ClientCredentialsProvider.GetAuthenticationClientCredentialsAsync())
                .RequestResourceOwnerPinLoginGrantAsync(providerKey, scope: scope,
                    Helpers.Merge(ClaimsToDictionary(claims), Helpers.ObjectToDictionary(extra)));

            // request and validate token
            var tokenResponse = await (await GetHttpClient()).RequestTokenAsync(tokenRequest.SetTokenEndpoint(TokenEndpoint, customerId), cancellationToken);
            return await ValidateAsync(tokenResponse);
        }

        public virtual async Task<AuthenticationResult> AuthenticateEmailAndPinAsync(Guid customerId, string email, string pin, IEnumerable<Claim> claims = null, string scope = null, object extra = null, CancellationToken cancellationToken = default)
        {
            // SupportedAuthenticationFlows has no separate email flag, so this flow is allowed or
            // refused by the UsernameAndPin flag, just like the username flow.
            if (!Options.SupportedAuthenticationFlows.HasFlag(SupportedAuthenticationFlows.UsernameAndPin))
            {
                throw new NotSupportedException($"Authentication flow '{SupportedAuthenticationFlows.UsernameAndPin}' is not supported!");
            }

            // The default provider lowercases the email and then hashes it like a username, so
            // "Alice@x" and "alice@x" give the same key, while the PIN keeps its case.
            var providerKey = await Options.KeyProvider.EmailAndPinAsync(email, pin);

            // gather and validate parameters
            var tokenRequest = new TokenRequest()
                .SetClientCredentials(await Options.ClientCredentialsProvider.GetAuthenticationClientCredentialsAsync())
                .RequestResourceOwnerEmailPinLoginGrantAsync(providerKey, scope: scope,
                    Helpers.Merge(ClaimsToDictionary(claims), Helpers.ObjectToDictionary(extra)));

            // request and validate token
            var tokenResponse = await (await GetHttpClient()).RequestTokenAsync(tokenRequest.SetTokenEndpoint(TokenEndpoint, customerId), cancellationToken);
            return await ValidateAsync(tokenResponse);
        }

        public virtual async Task<AuthenticationResult> AuthenticateUserPrincipalNameAsync(Guid customerId, string userPrincipalName, IEnumerable<Claim> claims = null, string scope = null, object extra = null, CancellationToken cancellationToken = default)
        {
            if (!Options.SupportedAuthenticationFlows.HasFlag(SupportedAuthenticationFlows.UserPrincipalName))
            {
                throw new NotSupportedException($"Authentication flow '{SupportedAuthenticationFlows.UserPrincipalName}' is not supported!");
            }

            var providerKey = await Options.KeyProvider.UserPrincipalNameAsync(userPrincipalName);

            // gather and validate parameters
            var tokenRequest = new TokenRequest()
                .SetClientCredentials(await Options.ClientCredentialsProvider.GetAuthenticationClientCredentialsAsync())
                .RequestResourceOwnerLoginGrantAsync(providerKey, "managed-print-solutions", scope: scope,
                    Helpers.Merge(ClaimsToDictionary(claims), Helpers.ObjectToDictionary(extra)));

            // request and validate token
            var tokenResponse = await (await GetHttpClient()).RequestTokenAsync(tokenRequest.SetTokenEndpoint(TokenEndpoint, customerId), cancellationToken);
            return await ValidateAsync(tokenResponse);
        }

        public virtual async Task<AuthenticationResult> AuthenticateOtpAuthorizationCodeAsync(Guid customerId, string code, IEnumerable<Claim> claims = null, string scope = null, object extra = null, CancellationToken cancellationToken = default)
        {
            // This flow has no key provider step: the code goes into the request exactly as given.
            if (!Options.SupportedAuthenticationFlows.HasFlag(SupportedAuthenticationFlows.OtpAuthorizationCode))
            {
                throw new NotSupportedException($"Authentication flow '{SupportedAuthenticationFlows.OtpAuthorizationCode}' is not supported!");
            }

            // gather and validate parameters
            var tokenRequest = new TokenRequest()
                .SetClientCredentials(await Options.ClientCredentialsProvider.GetAuthenticationClientCredentialsAsync())
                .RequestOtpAuthorizationCodeAsync(code, scope: scope,
                    Helpers.Merge(ClaimsToDictionary(claims), Helpers.ObjectToDictionary(extra)));

            // request and validate token
            var tokenResponse = await (await GetHttpClient()).RequestTokenAsync(tokenRequest.SetTokenEndpoint(TokenEndpoint, customerId), cancellationToken);
            return await ValidateAsync(tokenResponse);
        }

        public virtual async Task<AuthenticationResult> AuthenticatePinCodeAsync(Guid customerId, string pinCode, IEnumerable<Claim> claims = null, string scope = null, object extra = null, CancellationToken cancellationToken = default)
        {
            if (!Options.SupportedAuthenticationFlows.HasFlag(SupportedAuthenticationFlows.PinCode))
            {
                throw new NotSupportedException($"Authentication flow '{SupportedAuthenticationFlows.PinCode}' is not supported!");
            }

            // The PIN code is lowercased before hashing, so its letters match whatever their case.
            // A null pinCode throws NullReferenceException here, after the flag check has passed.
            var providerKey = await Options.KeyProvider.PinCodeAsync(pinCode.ToLower());

            // gather and validate parameters
            var tokenRequest = new TokenRequest()
                .SetClientCredentials(await Options.ClientCredentialsProvider.GetAuthenticationClientCredentialsAsync())
                .RequestResourceOwnerPinCodeLoginGrantAsync(providerKey, scope: scope,
                    Helpers.Merge(ClaimsToDictionary(claims), Helpers.ObjectToDictionary(extra)));

            // request and validate token
            var tokenResponse = await (await GetHttpClient()).RequestTokenAsync(tokenRequest.SetTokenEndpoint(TokenEndpoint, customerId), cancellationToken);
            return await ValidateAsync(tokenResponse);
        }
    }
}
