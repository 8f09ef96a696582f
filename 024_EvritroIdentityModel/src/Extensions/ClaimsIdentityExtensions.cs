/*
 * Reads single string claim values from a ClaimsIdentity by claim type. Every getter goes through
 * Get, which returns the value of the first claim whose type matches exactly, or null when the
 * identity is null or no such claim exists. GetRegionCode and GetPreferredDisplayName build
 * fallbacks on top of Get by trying other claims in a fixed order.
 */
using System.Linq;
using System.Security.Claims;

namespace Evritro.IdentityModel.Extensions
{
    public static class ClaimsIdentityExtensions
    {
        public static string GetNetworkId(this ClaimsIdentity subject)
        {
            return subject.Get("urn:mps:claim:network-id");
        }

        public static string GetCustomerId(this ClaimsIdentity subject)
        {
            return subject.Get("urn:mps:claim:customer-id");
        }

        public static string GetReportingUserId(this ClaimsIdentity subject)
        {
            return subject.Get("urn:mps:claim:reporting-user-id");
        }

        public static string GetReportingUserDomain(this ClaimsIdentity subject)
        {
            return subject.Get("urn:mps:claim:reporting-user-domain");
        }

        public static string GetUserReferenceId(this ClaimsIdentity subject)
        {
            return subject.Get("urn:mps:claim:user-reference-id");
        }

        public static string GetSecureAssetId(this ClaimsIdentity subject)
        {
            return subject.Get("urn:mps:claim:secure-asset-id");
        }

        public static string GetGivenName(this ClaimsIdentity subject)
        {
            return subject.Get("given_name");
        }

        public static string GetLastName(this ClaimsIdentity subject)
        {
            return subject.Get("family_name");
        }

        public static string GetEmail(this ClaimsIdentity subject)
        {
            return subject.Get("email");
        }

        public static string GetHomeDirectory(this ClaimsIdentity subject)
        {
            return subject.Get("home_directory");
        }

        public static string GetRegionCode(this ClaimsIdentity subject)
        {
            // The second claim is read only when the first is absent; a present but empty first
            // claim is returned as is, since ?? reacts only to null.
            return subject.Get("urn:mps:claim:user-data-privacy-region")
                   ?? subject.Get("urn:mps:claim:user-fallback-data-privacy-region");
        }

        /// <summary>
        /// Tries, in order, the URN preferred-username claim, the network id, preferred_username,
        /// email, the user reference id, the identity Name and sub. It returns the first that is
        /// not null or whitespace, and an empty string, never null, when none qualifies.
        /// </summary>
        public static string GetPreferredDisplayName(this ClaimsIdentity subject)
        {
            var dn = subject.Get("urn:mps:claim:preferred_username");
            if (dn.IsPresent()) { return dn; }

            dn = subject.GetNetworkId();
            if (dn.IsPresent()) { return dn; }

            dn = subject.Get("preferred_username");
            if (dn.IsPresent()) { return dn; }

            dn = subject.Get("email");
            if (dn.IsPresent()) { return dn; }

            dn = subject.GetUserReferenceId();
            if (dn.IsPresent()) { return dn; }

            dn = subject.Name;
            if (dn.IsPresent()) { return dn; }

            dn = subject.Get("sub");
            return dn.IsPresent() ? dn : "";
        }

        public static string Get(this ClaimsIdentity subject, string type)
        {
            // The type is compared with ==, which is ordinal and case-sensitive, so "Email" does
            // not match "email".
            return subject?.Claims.FirstOrDefault(claim => claim.Type == type)?.Value;
        }
    }
}
