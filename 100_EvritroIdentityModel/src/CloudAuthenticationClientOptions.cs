/*
 * Options for the cloud client: the key provider that hashes credentials, and the allowed flows,
 * which by default are every flag except UsernameAndPassword.
 */
namespace Evritro.IdentityModel
{
    public class CloudAuthenticationClientOptions : AuthenticationClientOptions
    {
        public ICloudAuthenticationKeyProvider KeyProvider { get; set; }
        
        public SupportedAuthenticationFlows SupportedAuthenticationFlows { get; set; } = SupportedAuthenticationFlows.Card | SupportedAuthenticationFlows.UsernameAndPin | SupportedAuthenticationFlows.UserPrincipalName | SupportedAuthenticationFlows.OtpAuthorizationCode | SupportedAuthenticationFlows.PinCode;
    }
}
