/*
 * Holds the input for changing a customer's authentication provider: the provider choice, the
 * custom OpenID discovery URL, client id and client secret, and a nullable email-auth flag.
 */
using Evritro.Exceptions;

namespace Evritro.Mps.SecureReleaseSettingsService
{
    public class AuthenticationProviderUpdateRequest
    {
        public AuthenticationProvider AuthenticationProvider { get; set; }
        public string OpenIdCustomDiscoveryUrl { get; set; }
        public string OpenIdCustomClientId { get; set; }
        public string OpenIdCustomClientSecret { get; set; }
        public bool? EmailAuthValue { get; set; }
    }
}
