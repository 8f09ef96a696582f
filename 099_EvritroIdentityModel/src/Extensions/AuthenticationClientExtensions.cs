/*
 * Builds a Forwarded header description holding a single forwarder for a client call. It returns
 * null when no forwarded-for value is given.
 */
using System;
using Evritro.IdentityModel.ForwardedHeader;

namespace Evritro.IdentityModel.Extensions
{
    public static class AuthenticationClientExtensions
    {
        public static Forwarded ForwardedFor<TOptions>(this IAuthenticationClient<TOptions> client,
            string forwardedFor, string forwardedForType = "mfp", string forwardedHost = null,
            string forwardedBy = null)
            where TOptions : AuthenticationClientOptions
        {
            // The client is checked first, so a null client throws even when forwardedFor is
            // blank.
            if (client == null)
            {
                throw new ArgumentNullException(nameof(client));
            }

            // Blank or whitespace input gives null rather than a header, so callers must handle a
            // null result.
            if (string.IsNullOrWhiteSpace(forwardedFor))
            {
                return null;
            }

            var forwarded = new Forwarded(new ForwardedOptions
            {
                ForwardLimit = 1
            });

            // The forwarder type defaults to "mfp"; host and by are null unless supplied.
            forwarded.Add(new Forwarder
            {
                For = forwardedFor,
                Host = forwardedHost,
                By = forwardedBy
            }.SetForwarderType(forwardedForType));

            return forwarded;
        }
    }
}
