/*
 * Reads claim values from a ClaimsPrincipal in the same way as the ClaimsIdentity helpers, but
 * over the principal's claims. Get returns the value of the first claim with an exactly matching
 * type, or null for a null principal or a missing claim. The named getters, the region fallback
 * and the display-name chain are all built on Get. UserSecureAssetId also turns a colon-separated
 * claim value into a number.
 */
using System;
using System.Linq;
using System.Security.Claims;

namespace Evritro.IdentityModel.Extensions
{
    public static class ClaimsPrincipalExtensions
    {
        public static string GetNetworkId(this ClaimsPrincipal subject)
        {
            return subject.Get("urn:mps:claim:network-id");
        }

        public static string GetCustomerId(this ClaimsPrincipal subject)
        {
            return subject.Get("urn:mps:claim:customer-id");
        }

        public static string GetReportingUserId(this ClaimsPrincipal subject)
        {
            return subject.Get("urn:mps:claim:reporting-user-id");
        }

        public static string GetReportingUserDomain(this ClaimsPrincipal subject)
        {
            return subject.Get("urn:mps:claim:reporting-user-domain");
        }

        public static string GetUserReferenceId(this ClaimsPrincipal subject)
        {
            return subject.Get("urn:mps:claim:user-reference-id");
        }

        public static string GetSecureAssetId(this ClaimsPrincipal subject)
        {
            return subject.Get("urn:mps:claim:secure-asset-id");
        }

        public static string GetGivenName(this ClaimsPrincipal subject)
        {
            return subject.Get("given_name");
        }

        public static string GetLastName(this ClaimsPrincipal subject)
        {
            return subject.Get("family_name");
        }

        public static string GetEmail(this ClaimsPrincipal subject)
        {
            return subject.Get("email");
        }

        public static string GetHomeDirectory(this ClaimsPrincipal subject)
        {
            return subject.Get("home_directory");
        }

        public static string GetRegionCode(this ClaimsPrincipal subject)
        {
            return subject.Get("urn:mps:claim:user-data-privacy-region")
                   ?? subject.Get("urn:mps:claim:user-fallback-data-privacy-region");
        }

        public static string GetPreferredDisplayName(this ClaimsPrincipal subject)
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

            // Unlike the other steps, this reads the Name of the principal's primary Identity
            // rather than a claim.
            dn = subject.Identity.Name;
            if (dn.IsPresent()) { return dn; }

            dn = subject.Get("sub");
            return dn.IsPresent() ? dn : "";
        }

        /// <summary>
        /// Takes the text after the last colon and parses it as a base-10 unsigned integer:
        /// "asset:42" gives 42, "asset:" gives null because the last segment is empty, and
        /// "asset:x" gives null because the parse exception is caught. A value with no colon is
        /// parsed whole. A missing or blank claim also yields null, so no exception leaves this
        /// method from parsing.
        /// </summary>
        public static uint? UserSecureAssetId(this ClaimsPrincipal subject)
        {
            var rval = subject.Get("urn:mps:claim:user-secure-asset-id");
            if (string.IsNullOrWhiteSpace(rval)) { return null; }

            var sval = rval.Split(':').LastOrDefault();
            try
            {
                return !string.IsNullOrWhiteSpace(sval)
                    ? Convert.ToUInt32(sval, 10)
                    : (uint?)null;
            }
            catch
            {
                return null;
            }
        }

        public static string Get(this ClaimsPrincipal subject, string type)
        {
            // The Claims of a ClaimsPrincipal span all of its identities, so the first match may
            // come from any of them, taken in identity order.
            return subject?.Claims.FirstOrDefault(claim => claim.Type == type)?.Value;
        }
    }
}
