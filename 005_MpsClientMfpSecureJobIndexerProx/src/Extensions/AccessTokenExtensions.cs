/*
 * Turns an access token into a numeric user id by fetching the token's claims from the
 * authentication service and parsing the user-sequence-id claim.
 */
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Evritro.Rest;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Extensions
{
    public static class AccessTokenExtensions
    {
        public static int GetUserIdFromToken(this AccessToken accessToken, Guid assetId, ISppAuthenticationService authenticationService)
        {
            // Blocks the calling thread until the claims lookup finishes.
            var claimsIdentity = authenticationService.GetClaimsIdentityAsync(accessToken, assetId).GetAwaiter().GetResult();

            var userClaim = claimsIdentity.FindFirst("urn:mps:claim:user-sequence-id");

            // A missing claim, or a value such as "12a", skips the return and throws.
            if (userClaim != null && int.TryParse(userClaim.Value, out var value))
            {
                return value;
            }

            throw new ArgumentNullException("Unable to determine user-sequence-id from: " + userClaim?.Value);
        }
    }
}
