/*
 * Extends the cloud authentication client with LDAP directory support and a dispatcher that picks
 * a sign-in flow from the shape of the identity and secret. LoadUserInfo fetches the base user
 * info and can add an email claim from a directory lookup on the network id.
 * AuthenticateWithIdentityAndSecretAsync tests the flows in a fixed order and delegates to the
 * matching flow method. Each call reads the per-customer email setting afresh. With LDAP on, the
 * password flow checks credentials against the directory and then signs in by user principal name
 * instead of sending the password to the token endpoint.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using IdentityModel.Client;
using Evritro.Core.Ldap;
using Evritro.IdentityModel.AuthenticationMethods;
using Evritro.IdentityModel.Claims;
using Evritro.IdentityModel.Extensions;
using Evritro.IdentityModel.Results;
using Evritro.IdentityModel.Validation;

namespace Evritro.IdentityModel
{
    public partial class MfpAuthenticationClient : CloudAuthenticationClient<MfpAuthenticationClientOptions>, IMfpAuthenticationClient
    {
        /// <summary>
        /// Per-customer switch for email authentication, read on every call, so a customer's
        /// setting can change without rebuilding the client.
        /// </summary>
        private readonly IMfpAuthenticationClientSettings _mfpAuthenticationClientSettings;

        public MfpAuthenticationClient(
            MfpAuthenticationClientOptions options, 
            ITokenResponseValidator tokenResponseValidator, 
            IIdentityTokenValidator identityTokenValidator,
            IMfpAuthenticationClientSettings mfpAuthenticationClientSettings) : base(options, tokenResponseValidator, identityTokenValidator)
        {
            _mfpAuthenticationClientSettings = mfpAuthenticationClientSettings;
        }

        /// <summary>
        /// Same as the other constructor, but hands a caller-supplied inner HTTP handler to the
        /// base client.
        /// </summary>
        public MfpAuthenticationClient(
            MfpAuthenticationClientOptions options, 
            ITokenResponseValidator tokenResponseValidator,
            IIdentityTokenValidator identityTokenValidator,
            HttpMessageHandler innerHttpMessageHandler,
            IMfpAuthenticationClientSettings mfpAuthenticationClientSettings) :
            base(options, tokenResponseValidator, identityTokenValidator, innerHttpMessageHandler)
        {
            _mfpAuthenticationClientSettings = mfpAuthenticationClientSettings;
        }

        public override async Task<UserInfoResult> LoadUserInfo(string token)
        {
            // When LDAP is off, the base user info is returned untouched.
            if (Options.LdapAuthentication)
            {
                var userInfo = await base.LoadUserInfo(token);
                // Without a network id claim there is nothing to look up, so the base result is
                // returned as is.
                if (userInfo.IsError || !userInfo.Claims.Exists(claim => claim.Type == EvritroClaims.EvritroNetworkId))
                    return userInfo;

                // First cannot fail here because Exists was checked above; if there are several
                // network id claims, only the first is used.
                var ldapResult = SearchWithLdap(userInfo.Claims.First(claim => claim.Type == EvritroClaims.EvritroNetworkId).Value);
                // A failed directory search does not fail the call; the caller still gets the base
                // claims.
                if (ldapResult.IsError) return userInfo;

                // An email claim that is already present wins; the directory "mail" value only
                // fills a gap.
                if (ldapResult.Properties.ContainsKey("mail") &&
                    !userInfo.Claims.Exists(c => c.Type == BasicClaimType.Email))
                    userInfo.Claims.Add(ldapResult.Properties["mail"], BasicClaimType.Email);

                return userInfo;
            }

            return await base.LoadUserInfo(token);
        }

        /// <summary>
        /// Attributes requested from the directory; only "mail" is read in this class.
        /// </summary>
        private static readonly List<string> LdapProperties = new List<string> {"givenName","sn","description","department","mail","homeDirectory"};
        private LdapAuthenticationResult SearchWithLdap(string userName)
        {
            // An empty name skips the directory call and yields an empty property dictionary, so
            // LoadUserInfo adds no email.
            if (string.IsNullOrEmpty(userName))
            {
                return new LdapAuthenticationResult(new PropertyDictionary());
            }

            return Options.LdapAuthenticator.SearchWithResult(Options.LdapSettings, userName, LdapProperties);
        }

        public async Task<AuthenticationResult> AuthenticateWithIdentityAndSecretAsync(
            Guid customerId,
            string identity,
            string secret,
            IEnumerable<Claim> claims = null,
            string scope = null,
            object extra = null,
            CancellationToken cancellationToken = default)
        {
            // Checked first, so when the customer has email authentication on, every request goes
            // to email and PIN, whatever the secret looks like.
            if (await _mfpAuthenticationClientSettings.GetIsEmailAuthenticationEnabled(customerId))
            {
                Options.LoggingAdapter.LogInformation($"Authenticating user {identity} with Email Address and PIN");
                return await AuthenticateEmailAndPinAsync(customerId, identity, secret, claims, scope, extra, cancellationToken);
            }

            // int.TryParse accepts surrounding white space, so a padded code such as " 123456"
            // passes, which is why the secret is trimmed below; a blank identity with "123456"
            // lands here, while "12345678901" overflows int and fails the test.
            if (string.IsNullOrWhiteSpace(identity) && secret.Length >= 6 && int.TryParse(secret, out _))
            {
                Options.LoggingAdapter.LogInformation($"Authenticating user with OTP authorization code");
                return await AuthenticateOtpAuthorizationCodeAsync(customerId, secret.Trim(), claims, scope, extra, cancellationToken);
            }

            // A four-digit secret such as "1234" with identity "jdoe" is a PIN unless the claims
            // mark a card authentication; "12345" falls through to the password flow.
            if (!claims.ContainsCardAuthentication() && secret.Length == 4 && int.TryParse(secret, out _))
            {
                Options.LoggingAdapter.LogInformation($"Authenticating user {identity} with Username and PIN");
                return await AuthenticateUsernameAndPinAsync(customerId, identity, secret, claims, scope, extra, cancellationToken);
            }

            // Fallback for everything the earlier tests rejected.
            Options.LoggingAdapter.LogInformation($"Authenticating user {identity} with Username and Password");
            return await AuthenticateUsernameAndPasswordAsync(customerId, identity, secret, claims, scope, extra, cancellationToken);
        }

        public async Task<AuthenticationResult> AuthenticateUsernameAndPasswordAsync(Guid customerId, string userName, string password,
            IEnumerable<Claim> claims = null, string scope = null, object extra = null, CancellationToken cancellationToken = default)
        {
            // Also rejected when email authentication is on, so direct callers cannot get round
            // the email-only rule that the dispatcher enforces.
            if (await _mfpAuthenticationClientSettings.GetIsEmailAuthenticationEnabled(customerId) || !Options.SupportedAuthenticationFlows.HasFlag(SupportedAuthenticationFlows.UsernameAndPassword))
            {
                throw new NotSupportedException($"Authentication flow '{SupportedAuthenticationFlows.UsernameAndPassword}' is not supported!");
            }

            if (!Options.LdapAuthentication)
            {
                // Without LDAP, the password goes to the token endpoint as a resource owner
                // password grant, with the claims and extra values sent as extra parameters.
                var tokenRequest = new TokenRequest()
                    .SetClientCredentials(await Options.ClientCredentialsProvider.GetAuthenticationClientCredentialsAsync())
                    .RequestResourceOwnerPasswordAsync(userName, password, scope, extra: ClaimsToDictionary(claims).Merge(extra.ObjectToDictionary()));
                // The token endpoint is chosen per customer.
                var response = await (await GetHttpClient()).RequestTokenAsync(
                    tokenRequest.SetTokenEndpoint(TokenEndpoint, customerId),
                    cancellationToken);

                return await base.ValidateAsync(response);
            }

            // With LDAP, the password is checked against the directory only and is never sent to
            // the token endpoint.
            var ldapResult = Options.LdapAuthenticator.AuthenticateUserWithResult(Options.LdapSettings, userName, password);
            if (ldapResult.IsError)
            {
                // Connection problems and rejected credentials map to two distinct error codes, so
                // callers can tell an unreachable directory from bad credentials.
                if (ldapResult.ErrorType == LdapAuthenticationErrorType.Connection)
                {
                    return new AuthenticationResult("LDAPConnectionError", "Error connecting to LDAP service.");
                }

                return new AuthenticationResult("LDAPAuthenticationFailure", $"Error authenticating user '{userName}' with LDAP service.");
            }
            
            // Adds the userName as the network id claim of the outgoing token.
            claims = new ClaimsCollection(claims).AddNetworkId(userName);
            var upn = $"{userName}@{Options.CurrentDomain}";

            return await AuthenticateUserPrincipalNameAsync(customerId, upn, claims, scope, extra, cancellationToken);
        }
    }
}
