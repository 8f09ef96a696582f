/*
 * Holds the client's LDAP settings: LDAP is on by default, directory settings can be inferred from
 * the domain, a default authenticator is created, and the accepted flows are set.
 */
using Evritro.Core.Ldap;

namespace Evritro.IdentityModel
{
    public class MfpAuthenticationClientOptions : CloudAuthenticationClientOptions
    {
        /// <summary>
        /// Defaults to true, so user info and password sign-in go through the directory unless this
        /// is turned off.
        /// </summary>
        public bool LdapAuthentication { get; set; } = true;

        public MfpAuthenticationClientOptions(bool inferDomainSettings = true)
        {
            LdapSettings = new Settings();

            // Pass false to get blank settings that the caller fills in.
            if (inferDomainSettings)
            {
                LdapSettings.InitByInferingSettingsFromDomainInfo();
            }

            LdapAuthenticator = new LdapAuthenticator();

            SupportedAuthenticationFlows = SupportedAuthenticationFlows.Card |
                                           SupportedAuthenticationFlows.UsernameAndPin |
                                           SupportedAuthenticationFlows.UserPrincipalName |
                                           SupportedAuthenticationFlows.PinCode |
                                           SupportedAuthenticationFlows.UsernameAndPassword |
                                           SupportedAuthenticationFlows.UsernameAndPin;
        }

        public Settings LdapSettings { get; set; }

        public ILdapAuthenticator LdapAuthenticator { get; set; }

        /// <summary>
        /// Not set here; supplies the suffix of the user principal name built after an LDAP
        /// sign-in.
        /// </summary>
        public string CurrentDomain { get; set; }
    }
}
