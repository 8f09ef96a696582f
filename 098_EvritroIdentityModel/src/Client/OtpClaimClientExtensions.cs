/*
 * Sends a token to an OTP introspection endpoint through an OtpClaimClient and wraps the reply in
 * an OtpClaimResponse. RequestTokenClaimsAsync builds the token field. Merge adds the client
 * credentials and the extra values. The client then sends the merged dictionary.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IdentityModel.Client;
using Evritro.IdentityModel.Models;

namespace Evritro.IdentityModel.Client
{
    public static class OtpClaimClientExtensions
    {
        /// <summary>
        ///     Requests token claims from Otp token introspection endpoint.
        /// </summary>
        public static async Task<OtpClaimResponse> RequestTokenClaimsAsync(
            this OtpClaimClient client,
            string token,
            object extra = null,
            CancellationToken cancellationToken = new CancellationToken())
        {
            var pairs = new Dictionary<string, string>
            {
                {"token", token}
            };
            var request = Merge(client, pairs, extra);
            return await client.RequestAsync(request, cancellationToken);
        }


        private static IDictionary<string, string> Merge(
            OtpClaimClient client,
            IDictionary<string, string> explicitValues,
            object extra = null)
        {
            var pairs = explicitValues;

            // Only the PostValues style puts client_id and client_secret in the form. Any other
            // style merges just the token and the extra values.
            if (client.AuthenticationStyle != AuthenticationStyle.PostValues)
            {
                return Helpers.Merge(explicitValues, Helpers.ObjectToDictionary(extra));
            }

            // pairs is the same dictionary as explicitValues, so these adds appear in the final
            // merge. A null or empty secret is left out.
            pairs.Add("client_id", client.ClientId);
            if (!string.IsNullOrEmpty(client.ClientSecret))
                pairs.Add("client_secret", client.ClientSecret);

            return Helpers.Merge(explicitValues, Helpers.ObjectToDictionary(extra));
        }
    }
}
