/*
 * Carries the chosen authentication provider, with custom OpenID discovery URL, client id and
 * secret, plus an optional email authentication switch.
 */
namespace Evritro.Mps.SecureReleaseSettingsService
{
    public  class AuthenticationProviderUpdateRequest
    {
        public AuthenticationProvider AuthenticationProvider { get; set; }
        
        public string OpenIdCustomDiscoveryUrl { get; set; }
        
        public string OpenIdCustomClientId { get; set; }
        
        public string OpenIdCustomClientSecret { get; set; }

        public bool? EmailAuthValue { get; set; }
    }
}
