using System.Security.Claims;

namespace Evritro.Mps.SecurePullPrint.iMFP;

/// <summary>
/// Extension methods for <see cref="ClaimsIdentity"/> to retrieve authentication-related values.
/// </summary>
public static class ClaimsIdentityExtensions
{
    /// <summary>
    /// Retrieves the network ID from the claims.
    /// </summary>
    public static string? GetNetworkId(this ClaimsIdentity claimsIdentity)
    {
        // Only the first network-id claim is read; any later claims of the same type are ignored.
        var networkIdClaim = claimsIdentity.FindFirst("urn:mps:claim:network-id");
        if (networkIdClaim == null || string.IsNullOrWhiteSpace(networkIdClaim.Value))
        {
            // Blank and whitespace-only values count as absent, so callers get null rather than an
            // empty identifier.
            return default;
        }
        return networkIdClaim.Value;
    }
}
