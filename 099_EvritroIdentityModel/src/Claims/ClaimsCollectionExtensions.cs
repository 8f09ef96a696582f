/*
 * Adds fluent helpers that append a claim with a fixed URN type and the given string value. Each
 * helper returns the same collection so calls can be chained.
 */
using System.Security.Claims;

namespace Evritro.IdentityModel.Claims
{
    public static class ClaimsCollectionExtensions
    {
        /// <summary>
        /// The Claim constructor throws on a null value, so every helper here needs a non-null
        /// string.
        /// </summary>
        public static ClaimsCollection AddNetworkId(this ClaimsCollection claimsCollection, string value)
        {
            return claimsCollection.Add(new Claim("urn:mps:claim:network-id", value));
        }

        public static ClaimsCollection AddReportingUserId(this ClaimsCollection claimsCollection, string value)
        {
            return claimsCollection.Add(new Claim("urn:mps:claim:reporting-user-id", value));
        }

        public static ClaimsCollection AddReportingUserDomain(this ClaimsCollection claimsCollection, string value)
        {
            return claimsCollection.Add(new Claim("urn:mps:claim:reporting-user-domain", value));
        }
    }
}
