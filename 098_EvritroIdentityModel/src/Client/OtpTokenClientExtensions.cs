/*
 * Asks an OtpTokenClient for a time-based one-time token for card registration and returns an
 * OtpTokenResponse. RequestCardRegistrationCodeAsync fixes the provider and type fields and adds
 * the caller's secret. Merge then adds the client credentials when the style is PostValues and
 * appends the extra values before the client sends the request.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IdentityModel.Client;
using Evritro.IdentityModel.Models;

namespace Evritro.IdentityModel.Client
{
    public static class OtpTokenClientExtensions
    {
        /// <summary>
        ///     Requests a OTP token for card registration
        /// </summary>
        public static async Task<OtpTokenResponse> RequestCardRegistrationCodeAsync(
            this OtpTokenClient client,
            string secret,
            object extra = null,
            CancellationToken cancellationToken = new CancellationToken())
        {
            // Provider and type are constant, so only the secret varies between calls. A null
            // secret is still added as a field value.
            var pairs = new Dictionary<string, string>
            {
                {"urn:mps:oauth:otp:provider", "card-registration"},
                {"urn:mps:oauth:otp:type", "totp"},
                {"urn:mps:oauth:otp:secret", secret}
            };
            var request = Merge(client, pairs, extra);
            return await client.RequestAsync(request, cancellationToken);
        }

        private static IDictionary<string, string> Merge(
            OtpTokenClient client,
            IDictionary<string, string> explicitValues,
            object extra = null)
        {
            var pairs = explicitValues;

            if (client.AuthenticationStyle != AuthenticationStyle.PostValues)
            {
                return Helpers.Merge(explicitValues, Helpers.ObjectToDictionary(extra));
            }

            // These adds change explicitValues itself, which is then merged with the extra values.
            // A null or empty secret is skipped.
            pairs.Add("client_id", client.ClientId);
            if (!string.IsNullOrEmpty(client.ClientSecret))
                pairs.Add("client_secret", client.ClientSecret);

            return Helpers.Merge(explicitValues, Helpers.ObjectToDictionary(extra));
        }
    }
}
