/*
 * Supplies authorization headers for outgoing calls by fetching and caching a client-credentials
 * access token from an identity service. GetAuthenticationHeaderAsync checks AccessTokenExpired.
 * Only when that is true does it get client credentials from the provider, send a token request to
 * the derived endpoint along with the current customer id, and store the result with its issue
 * time. The token sits in a private AccessTokenStorage and is reused until the expiry check trips.
 * The HttpClient is built lazily from the supplied handler, and Dispose releases that handler.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using IdentityModel.Client;
using Evritro.IdentityModel;
using Evritro.IdentityModel.Extensions;
using Evritro.Rest;

namespace Evritro.Mps.SecurePullPrint.iMFP
{
    public class ServiceTokenProvider : ITokenProvider, IDisposable
    {
        #region Private Members

        private readonly IAccessTokenStorage _accessTokenStorage;
        private readonly string _tokenEndpoint;
        private readonly IAuthenticationClientCredentialsProvider _clientCredentialsProvider;
        private readonly HttpMessageHandler _innerHttpMessageHandler;
        /// <summary>
        /// Created on the first await and reused for every later token request, so a single client
        /// wraps the handler.
        /// </summary>
        private readonly AsyncLazy<HttpClient> _httpClient;
        private readonly Func<Guid> _customerIdProvider;

        #endregion

        #region Constructor

        public ServiceTokenProvider(
            Uri identityServiceAuthority,
            IAuthenticationClientCredentialsProvider clientCredentialsProvider,
            Func<Guid> customerIdProvider) : this(identityServiceAuthority, clientCredentialsProvider, customerIdProvider, new HttpClientHandler())
        {
        }

        public ServiceTokenProvider(
            Uri identityServiceAuthority,
            IAuthenticationClientCredentialsProvider clientCredentialsProvider,
            Func<Guid> customerIdProvider,
            HttpMessageHandler innerHttpMessageHandler)
        {
            _accessTokenStorage = new AccessTokenStorage();

            _innerHttpMessageHandler = innerHttpMessageHandler ?? new HttpClientHandler();
            _clientCredentialsProvider = clientCredentialsProvider;
            _customerIdProvider = customerIdProvider;
            // Trimming a trailing slash lets an authority given with or without one produce
            // exactly one slash before the fixed token path.
            _tokenEndpoint = identityServiceAuthority.AbsoluteUri.TrimEnd('/') + "/login/connect/token";

            _httpClient = new AsyncLazy<HttpClient>(() => Task.FromResult(new HttpClient(_innerHttpMessageHandler)));
        }

        #endregion

        #region Implementation of ITokenProvider

        public virtual async Task<AuthenticationHeaderValue> GetAuthenticationHeaderAsync(CancellationToken cancellationToken)
        {
            if (AccessTokenExpired)
            {
                var clientCredentialsRequest = new TokenRequest
                {
                    GrantType = "urn:mps:oauth:grant-type:client-credentials",
                    Parameters = new Parameters
                    {
                        {"scope", "urn:mps:scope:customer-id urn:mps:scope:imfp:service"}
                    }
                };

                var accessToken = await (await _httpClient).RequestTokenAsync(clientCredentialsRequest.SetClientCredentials(await _clientCredentialsProvider.GetAuthenticationClientCredentialsAsync()).SetTokenEndpoint(_tokenEndpoint, _customerIdProvider()), cancellationToken);

                // HTTP-level failures are checked first so the exception carries the status code;
                // protocol errors in a response that arrived fall through to the message-only
                // case.
                if (accessToken.IsHttpError())
                {
                    throw new TokenProviderException(accessToken.HttpErrorReason, accessToken.HttpStatusCode);
                }

                if (accessToken.IsError)
                {
                    throw new TokenProviderException(accessToken.Error);
                }

                // IssuedAt is taken locally after the response arrives, so the expiry check
                // measures the lifetime from this moment.
                _accessTokenStorage.Token = new AccessToken
                {
                    AccessToken = accessToken.AccessToken,
                    ExpiresIn = accessToken.ExpiresIn,
                    TokenType = accessToken.TokenType,
                    IssuedAt = DateTime.UtcNow
                };
            }

            // A response without a token type falls back to the Bearer scheme.
            return new AuthenticationHeaderValue(_accessTokenStorage.Token.TokenType ?? "Bearer", _accessTokenStorage.Token.AccessToken);
        }

        #endregion

        #region Protected Members

        protected virtual bool AccessTokenExpired
        {
            get
            {
                if (_accessTokenStorage.Token == null)
                {
                    return true;
                }

                // The token counts as expired 60 seconds before its lifetime ends: with ExpiresIn
                // 3600 it is renewed from 3540 seconds after IssuedAt. Without ExpiresIn the
                // lifetime is taken as 60 seconds, which the margin uses up at once, so such a
                // token is fetched again on the next call.
                var clockSkewAllowance = 60;
                var expiresIn = (int) (_accessTokenStorage.Token.ExpiresIn ?? 60);

                if (expiresIn > 60)
                {
                    clockSkewAllowance = (int) Math.Max(clockSkewAllowance, Math.Round(0d * expiresIn));
                }

                return DateTime.UtcNow + TimeSpan.FromSeconds(clockSkewAllowance) >= _accessTokenStorage.Token.IssuedAt + TimeSpan.FromSeconds(expiresIn);
            }
        }

        #endregion

        #region Implementation of IDisposable

        public void Dispose()
        {
            _innerHttpMessageHandler?.Dispose();
        }

        #endregion
    }
}
