/*
 * Requests a revocation by client id or by subject id through a RevocationClient. Both public
 * methods build a one-field dictionary under a revocation urn key, pass it to Merge, and return
 * the client's task without awaiting it. Merge adds client_id, and client_secret when it is not
 * empty, to that same dictionary. It does this only when the client's authentication style is
 * PostValues, and then combines the dictionary with the extra values.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IdentityModel.Client;
using Evritro.IdentityModel.Models;

namespace Evritro.IdentityModel.Client
{
    public static class RevocationClientExtensions
    {
        /// <summary>
        ///     Requests a revocation by client id.
        /// </summary>
        public static Task<RevocationResponse> RequestClientRevocationAsync(
            this RevocationClient client,
            string clientId,
            object extra = null,
            CancellationToken cancellationToken = new CancellationToken())
        {
            var pairs = new Dictionary<string, string>
            {
                {"urn:mps:revocation:client-id", clientId},
            };
            var request = Merge(client, pairs, extra);
            // This method is not async, so an exception from Merge reaches the caller directly
            // instead of through the returned task.
            return client.RequestAsync(request, cancellationToken);
        }

        /// <summary>
        ///     Requests a revocation by subject id.
        /// </summary>
        public static Task<RevocationResponse> RequestUserRevocationAsync(
            this RevocationClient client,
            string subjectId,
            object extra = null,
            CancellationToken cancellationToken = new CancellationToken())
        {
            // Same shape as the client-id request, with the subject id under its own urn key.
            var pairs = new Dictionary<string, string>
            {
                {"urn:mps:revocation:subject-id", subjectId},
            };
            var request = Merge(client, pairs, extra);
            return client.RequestAsync(request, cancellationToken);
        }

        private static IDictionary<string, string> Merge(
            RevocationClient client,
            IDictionary<string, string> explicitValues,
            object extra = null)
        {
            var pairs = explicitValues;

            // Any style other than PostValues leaves the dictionary without client credentials.
            if (client.AuthenticationStyle != AuthenticationStyle.PostValues)
            {
                return Helpers.Merge(explicitValues, Helpers.ObjectToDictionary(extra));
            }

            pairs.Add("client_id", client.ClientId);
            // An empty or null secret is not sent, while client_id is always added under
            // PostValues.
            if (!string.IsNullOrEmpty(client.ClientSecret))
                pairs.Add("client_secret", client.ClientSecret);

            return Helpers.Merge(explicitValues, Helpers.ObjectToDictionary(extra));
        }
    }
}
