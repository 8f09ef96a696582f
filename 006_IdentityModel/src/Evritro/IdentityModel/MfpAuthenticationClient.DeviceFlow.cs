using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using IdentityModel;
using IdentityModel.Client;
using Evritro.IdentityModel.Extensions;
using Evritro.IdentityModel.Results;

namespace Evritro.IdentityModel
{
    public partial class MfpAuthenticationClient
    {
        /// <summary>
        /// Card sign-in naming the login provider (<paramref name="amr"/>). With raw card support
        /// on, the card goes as read under that provider; otherwise this is the hashed card flow.
        /// </summary>
        public async Task<AuthenticationResult> AuthenticateCardAsync(Guid customerId, string card, IEnumerable<Claim> claims, string scope, object extra, CancellationToken cancellationToken, string amr)
        {
            if (!Options.EnableRawCardAuthenticationSupport || string.IsNullOrWhiteSpace(amr))
            {
                return await AuthenticateCardAsync(customerId, card, claims, scope, extra, cancellationToken);
            }

            if (!Options.SupportedAuthenticationFlows.HasFlag(SupportedAuthenticationFlows.Card))
            {
                throw new NotSupportedException($"Authentication flow '{SupportedAuthenticationFlows.Card}' is not supported!");
            }

            var tokenRequest = new TokenRequest()
                .SetClientCredentials(await Options.ClientCredentialsProvider.GetAuthenticationClientCredentialsAsync())
                .RequestResourceOwnerLoginGrantAsync(card, amr, scope, Helpers.Merge(ClaimsToDictionary(claims), Helpers.ObjectToDictionary(extra)));

            var tokenResponse = await (await GetHttpClient()).RequestTokenAsync(tokenRequest.SetTokenEndpoint(TokenEndpoint, customerId), cancellationToken);
            return await ValidateAsync(tokenResponse);
        }

        /// <summary>
        /// Starts a device authorization for an MFP (the QR code sign-in): the user code comes back
        /// to be shown, the device code to redeem later.
        /// </summary>
        public async Task<DeviceAuthorizationResult> RequestDeviceAuthorizationForMfpAsync(Guid customerId, string assetId, string scope = null, string routingKey = null, string displayName = null, CancellationToken cancellationToken = default)
        {
            var credentials = await Options.ClientCredentialsProvider.GetAuthenticationClientCredentialsAsync();
            var discovery = await GetDiscoveryDocumentAsync();

            var request = new DeviceAuthorizationRequest
            {
                Address = CustomerEndpoint(discovery.DeviceAuthorizationEndpoint, customerId),
                ClientId = credentials.ClientId,
                ClientSecret = credentials.ClientSecret,
                Scope = scope
            };
            request.Parameters.AddOptional("urn:mps:claim:secure-asset-id", assetId);
            request.Parameters.AddOptional("routing_key", routingKey);
            request.Parameters.AddOptional("display_name", displayName);

            return new DeviceAuthorizationResult(await (await GetHttpClient()).RequestDeviceAuthorizationAsync(request, cancellationToken));
        }

        /// <summary>
        /// Redeems a device code, telling the service whether the user approved the sign-in.
        /// </summary>
        public async Task<AuthenticationResult> AuthenticateDeviceCodeAsync(Guid customerId, string deviceCode, bool isApproved, IEnumerable<Claim> claims = null, string scope = null, object extra = null, CancellationToken cancellationToken = default)
        {
            if (string.IsNullOrWhiteSpace(deviceCode))
            {
                throw new ArgumentNullException(nameof(deviceCode));
            }

            var tokenRequest = new TokenRequest().SetClientCredentials(await Options.ClientCredentialsProvider.GetAuthenticationClientCredentialsAsync());
            tokenRequest.GrantType = OidcConstants.GrantTypes.DeviceCode;
            tokenRequest.Parameters = new Parameters(new Dictionary<string, string>
                {
                    {OidcConstants.TokenRequest.DeviceCode, deviceCode},
                    {"urn:mps:oauth:device-code:approved", isApproved ? "true" : "false"},
                    {OidcConstants.TokenRequest.Scope, scope}
                }
                .Merge(Helpers.Merge(ClaimsToDictionary(claims), Helpers.ObjectToDictionary(extra)))
                .Where(parameter => parameter.Value != null));

            var tokenResponse = await (await GetHttpClient()).RequestTokenAsync(tokenRequest.SetTokenEndpoint(TokenEndpoint, customerId), cancellationToken);
            return await ValidateAsync(tokenResponse);
        }
    }
}
