/*
 * Copies identity details from a successful authentication result or user-info result into
 * SppCredentials: display name, email, home folder and a username. Error results leave the
 * credentials unchanged. Both public methods use the same private helpers, so the two paths fill
 * the fields the same way.
 */
using Evritro.IdentityModel.Extensions;
using Evritro.IdentityModel.Results;
using System.Security.Claims;
using ElteLix.Mps.Client.Mfp.Types;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Extensions
{
    public static class SppCredentialsExtensions
    {
        /// <summary>
        /// Updates attribute with validated information.
        /// </summary>
        /// <param name="credentials">Credentials attributtes to be populated.</param>
        /// <param name="authResult">Result to be used when populating information.</param>
        public static void UpdateFromAuthenticationResult(this SppCredentials credentials, AuthenticationResult authResult)
        {
            if (!authResult.IsError)
            {
                FillName(credentials, authResult.Principal);

                credentials.EmailAddress = authResult.Principal.GetEmail();

                credentials.HomeFolder = authResult.Principal.GetHomeDirectory();

                credentials.Username = FillUsername(authResult.Principal);
            }
        }

        public static void UpdateFromUserInfoResult(this SppCredentials credentials, UserInfoResult userResult)
        {
            if (!userResult.IsError)
            {
                FillName(credentials, userResult.Principal);

                credentials.EmailAddress = userResult.Principal.GetEmail();

                credentials.HomeFolder = userResult.Principal.GetHomeDirectory();

                credentials.Username = FillUsername(userResult.Principal);
            }
        }

        private static void FillName(SppCredentials credentials, ClaimsPrincipal subject)
        {
            credentials.FirstName = subject.GetPreferredDisplayName();
            // The whole preferred display name goes into FirstName, so LastName is cleared rather
            // than keeping an earlier value.
            credentials.LastName = string.Empty;
        }

        /// <summary>
        /// Picks the username in order of preference: network id, then preferred display name, then
        /// an empty string; for example, a blank network id with display name "Print User" yields
        /// "Print User".
        /// </summary>
        private static string FillUsername(ClaimsPrincipal subject)
        {
            var user = subject.GetNetworkId();

            if (string.IsNullOrWhiteSpace(user))
            {
                var displayName = subject.GetPreferredDisplayName();

                if (!string.IsNullOrWhiteSpace(displayName))
                {
                    user = displayName;
                }
                else
                {
                    // Null and whitespace-only names both end here, so this method never returns
                    // null.
                    user = string.Empty;
                }
            }

            return user;
        }
    }
}
