using IdentityModel;
using IdentityModel.Client;
using Evritro.IdentityModel.AuthenticationMethods;
using Evritro.IdentityModel.Extensions;
using Evritro.IdentityModel.Results;
using Evritro.IdentityModel.Validation;
using System;
using System.Collections.Generic;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;

namespace Evritro.IdentityModel
{
    /// <summary>
    /// Client applications, servers and services that need to communicate with the Evritro APIs, 
    /// in order to access resources can use this client class to request and receive a authentication result, 
    /// which will contain a security token used for authorization ("access token").
    /// <remarks>
    /// The Validation is performed whenever a Authentication method is called.
    /// </remarks>
    /// </summary>
    /// <seealso cref="Evritro.IdentityModel.AuthenticationClient{LanraNorAuthenticationClientOptions}" />
    /// <seealso cref="Evritro.IdentityModel.ILanraNorAuthenticationClient" />
    /// <seealso cref="Evritro.IdentityModel.AuthenticationMethods.ICardAuthentication" />
    /// <seealso cref="Evritro.IdentityModel.AuthenticationMethods.IUserAndPasswordAuthentication" />
    public class LanraNorAuthenticationClient : AuthenticationClient<LanraNorAuthenticationClientOptions>, ILanraNorAuthenticationClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LanraNorAuthenticationClient"/> class.
        /// </summary>
        /// <param name="options">The options.</param>
        /// <param name="tokenResponseValidator">The token response validator.</param>
        /// <param name="identityTokenValidator">The identity token validator.</param>
        public LanraNorAuthenticationClient(LanraNorAuthenticationClientOptions options, ITokenResponseValidator tokenResponseValidator, IIdentityTokenValidator identityTokenValidator)
            : base(options, tokenResponseValidator, identityTokenValidator)
        {                       
        }

        #region ICardAuthentication
        /// <summary>
        /// Submit a card login grant request to Evritro and receive back a JWT token.
        /// </summary>
        /// <param name="customerId">The customer identifier.</param>
        /// <param name="card">The card.</param>
        /// <param name="claims">The claims.</param>
        /// <param name="scope">The scope.</param>
        /// <param name="extra">The extra.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>
        /// AuthenticationResult containing a JWT
        /// </returns>
        public async Task<AuthenticationResult> AuthenticateCardAsync(
             Guid customerId,
             string card,
             IEnumerable<Claim> claims,
             string scope = null,
             object extra = null,
             CancellationToken cancellationToken = default)
        {
            // The card value is sent as Base64 of its UTF-8 bytes, so the grant never carries the
            // raw card string; for example "1234" is sent as "MTIzNA==". Claims and the extra
            // object are flattened into one dictionary of request parameters, and Helpers.Merge
            // decides which value wins when a claim and an extra field share a key. The token
            // endpoint is set per customer, so each tenant's customerId selects its own endpoint.
            var request = new TokenRequest().SetClientCredentials(await this.Options.ClientCredentialsProvider.GetAuthenticationClientCredentialsAsync())
                .RequestResourceOwnerCardLoginGrantAsync(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(card)), scope, Helpers.Merge(ClaimsToDictionary(claims), Helpers.ObjectToDictionary(extra)))
                .SetTokenEndpoint(TokenEndpoint, customerId);

            // The request is built before the HTTP client is obtained, so the client credentials
            // are fetched on every call and a change from the provider is picked up on the next
            // login.
            var response = await (await GetHttpClient()).RequestTokenAsync(request, cancellationToken);
            
            // Every token response passes through ValidateAsync before it reaches the caller, so a
            // caller never receives an unvalidated token from this method.
            return await ValidateAsync(response);
        }
        #endregion

        #region IUsenameAndPasswordAuthentication
        /// <summary>
        /// Submit a password login grant request to Evritro and receive back a JWT token.
        /// </summary>
        /// <param name="customerId">The customer identifier.</param>
        /// <param name="userName">Name of the user.</param>
        /// <param name="password">The password.</param>
        /// <param name="claims">The claims.</param>
        /// <param name="scope">The scope.</param>
        /// <param name="extra">The extra.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>
        /// AuthenticationResult containing a JWT
        /// </returns>
        public async Task<AuthenticationResult> AuthenticateUsernameAndPasswordAsync(
          Guid customerId,
          string userName,
          string password,
          IEnumerable<Claim> claims = null,
          string scope = null,
          object extra = null,
          CancellationToken cancellationToken = default)
        {
            // Unlike the card login, the user name and password are passed as given with no
            // encoding. Claims default to null here, while the card method has no default for
            // them.
            var request = new TokenRequest().SetClientCredentials(await this.Options.ClientCredentialsProvider.GetAuthenticationClientCredentialsAsync())
                .RequestResourceOwnerPasswordAsync(userName, password, scope, Helpers.Merge(ClaimsToDictionary(claims), Helpers.ObjectToDictionary(extra)))
                .SetTokenEndpoint(TokenEndpoint, customerId);

            // The cancellation token only covers the token request itself; fetching the
            // credentials and the HTTP client above it cannot be cancelled.
            var response = await (await GetHttpClient()).RequestTokenAsync(request, cancellationToken);

            // The same validation as the card login applies, so both grants return results with
            // the same guarantees.
            return await ValidateAsync(response);
        }
        #endregion
    }
}
