using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using IdentityModel.Client;
using Evritro.IdentityModel.Results;
using Evritro.IdentityModel.Validation;
using Evritro.IdentityModel.Validation.Models;
using Evritro.Net.Http;

namespace Evritro.IdentityModel
{
    /// <summary>
    /// Base of the sign-in clients: endpoints from the identity service's discovery document, one
    /// shared HttpClient, and the validation every token response goes through.
    /// </summary>
    public class AuthenticationClient<TOptions> : IAuthenticationClient<TOptions> where TOptions : AuthenticationClientOptions
    {
        private readonly ITokenResponseValidator _tokenResponseValidator;
        private readonly IIdentityTokenValidator _identityTokenValidator;
        private readonly AsyncLazy<HttpClient> _httpClient;

        public AuthenticationClient(TOptions options, ITokenResponseValidator tokenResponseValidator, IIdentityTokenValidator identityTokenValidator)
            : this(options, tokenResponseValidator, identityTokenValidator, null)
        {
        }

        public AuthenticationClient(TOptions options, ITokenResponseValidator tokenResponseValidator, IIdentityTokenValidator identityTokenValidator, HttpMessageHandler innerHttpMessageHandler)
        {
            Options = options;
            _tokenResponseValidator = tokenResponseValidator;
            _identityTokenValidator = identityTokenValidator;
            _httpClient = new AsyncLazy<HttpClient>(() => Task.FromResult(innerHttpMessageHandler == null ? new HttpClient() : new HttpClient(innerHttpMessageHandler, false)));
        }

        public TOptions Options { get; }

        /// <summary>
        /// The token endpoint of the discovery document (read, and cached, on first use).
        /// </summary>
        protected string TokenEndpoint => GetDiscoveryDocumentAsync().ConfigureAwait(false).GetAwaiter().GetResult().TokenEndpoint;

        protected async Task<HttpClient> GetHttpClient()
        {
            return await _httpClient;
        }

        protected async Task<DiscoveryDocumentResponse> GetDiscoveryDocumentAsync()
        {
            if (Options?.DiscoveryCache == null)
            {
                throw new InvalidOperationException("No discovery cache is set in the authentication client options.");
            }

            var discovery = await Options.DiscoveryCache.GetAsync().ConfigureAwait(false);
            if (discovery.IsError)
            {
                throw new InvalidOperationException($"Discovery document could not be loaded: {discovery.Error}", discovery.Exception);
            }

            return discovery;
        }

        /// <summary>
        /// The address with the customer id appended as the "customer-id" query parameter.
        /// </summary>
        protected static string CustomerEndpoint(string address, Guid customerId)
        {
            return UriTemplate.Resolve("{+uri}{?customer_id}", new Dictionary<string, object>
            {
                ["uri"] = address,
                ["customer_id"] = customerId
            }).Replace("customer_id=", "customer-id=");
        }

        /// <summary>
        /// Claims as token request parameters, keyed by claim type; several claims of one type are
        /// sent space separated. Null for no claims.
        /// </summary>
        protected static Dictionary<string, string> ClaimsToDictionary(IEnumerable<Claim> claims)
        {
            return claims?
                .GroupBy(claim => claim.Type)
                .ToDictionary(group => group.Key, group => string.Join(" ", group.Select(claim => claim.Value)));
        }

        /// <summary>
        /// An error response stays an error; otherwise the response must pass the token response
        /// validator, an identity token the identity token validator, and the user's claims come
        /// from the identity token or, when enabled, from the user info endpoint.
        /// </summary>
        protected async Task<AuthenticationResult> ValidateAsync(TokenResponse response)
        {
            if (response.IsError)
            {
                return new AuthenticationResult(response, new ClaimsPrincipal(new ClaimsIdentity()));
            }

            var tokenResult = await _tokenResponseValidator.ValidateAsync(response).ConfigureAwait(false);
            if (tokenResult.IsError)
            {
                return new AuthenticationResult(tokenResult.Error, tokenResult.ErrorDescription);
            }

            ClaimsPrincipal principal = null;
            if (!string.IsNullOrEmpty(response.IdentityToken))
            {
                var identityResult = await _identityTokenValidator.ValidateAsync(new IdentityTokenValidatorRequest
                {
                    IdentityToken = response.IdentityToken
                }).ConfigureAwait(false);

                if (identityResult.IsError)
                {
                    return new AuthenticationResult(identityResult.Error, identityResult.ErrorDescription);
                }

                principal = identityResult.User;
            }

            if (principal == null && Options.LoadUserInfo)
            {
                var userInfo = await LoadUserInfo(response.AccessToken).ConfigureAwait(false);
                if (userInfo.IsError)
                {
                    return new AuthenticationResult(userInfo.Error, userInfo.ErrorDescription);
                }

                principal = userInfo.Principal;
            }

            return new AuthenticationResult(response, principal ?? new ClaimsPrincipal(new ClaimsIdentity()));
        }

        public virtual async Task<UserInfoResult> LoadUserInfo(string token)
        {
            var discovery = await GetDiscoveryDocumentAsync().ConfigureAwait(false);
            var response = await (await GetHttpClient()).GetUserInfoAsync(new UserInfoRequest
            {
                Address = discovery.UserInfoEndpoint,
                Token = token
            }).ConfigureAwait(false);

            return new UserInfoResult(response);
        }
    }
}
