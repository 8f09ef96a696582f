/*
 * Declares the contract for checking LDAP credentials and looking up a user's directory
 * properties. Each operation comes in two forms: one returns a bool with the properties through an
 * out PropertyDictionary, and the other returns an LdapAuthenticationResult that also carries
 * error details.
 */
namespace Evritro.Core.Ldap
{
    using System.Collections.Generic;

    public interface ILdapAuthenticator
    {
        bool AuthenticateUser(Settings settings, string username, string password);

        bool AuthenticateUser(
            Settings settings,
            string username,
            string password,
            IList<string> requiredProperties,
            out PropertyDictionary properties);

        bool Search(Settings settings, string username, IList<string> requiredProperties, out PropertyDictionary properties);

        LdapAuthenticationResult AuthenticateUserWithResult(Settings settings, string username, string password);

        LdapAuthenticationResult AuthenticateUserWithResult(
            Settings settings,
            string username,
            string password,
            IList<string> requiredProperties);

        LdapAuthenticationResult SearchWithResult(Settings settings, string username, IList<string> requiredProperties);
    }
}
