/*
 * Validates LDAP credentials and fetches user attributes through System.DirectoryServices. Public
 * methods check their arguments and then delegate to one of two private paths. PerformUserLookup
 * binds with the given credentials and reports only success or failure. PerformUserPropertyLookup
 * binds with the user's credentials or the process identity, searches the subtree for a
 * sAMAccountName match and copies the requested attributes. Both paths turn a COMException into an
 * error LdapAuthenticationResult, other exceptions propagate, and the bool overloads reduce the
 * result to the negation of IsError.
 */
namespace Evritro.Core.Ldap
{
    using System;
    using System.Collections.Generic;
    using System.DirectoryServices;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;

    /// <summary>
    /// Categories assigned to failures; None is the enum's default value, so a successful result
    /// reports None.
    /// </summary>
    public enum LdapAuthenticationErrorType
    {
        None,
        Authentication,
        Connection,
        Other
    }

    public class LdapAuthenticator : ILdapAuthenticator
    {
        /// <summary>
        /// Search filter for the account name; the username is escaped before it is formatted into
        /// the placeholder.
        /// </summary>
        public const string DefaultFilterFormat = "(sAMAccountName={0})";

        public bool AuthenticateUser(
            Settings settings,
            string username,
            string password)
        {
            if (string.IsNullOrEmpty(username))
            {
                throw new ArgumentException("username can't be empty");
            }

            if (string.IsNullOrEmpty(password))
            {
                throw new ArgumentException("password can't be empty");
            }

            // PerformUserLookup always returns an object here, so this is the negation of IsError;
            // the null fallback to false would apply only to a null result.
            return !PerformUserLookup(settings, username, password)?.IsError ?? false;
        }

        public LdapAuthenticationResult AuthenticateUserWithResult(
            Settings settings,
            string username,
            string password)
        {
            if (string.IsNullOrEmpty(username))
            {
                throw new ArgumentException("username can't be empty");
            }

            if (string.IsNullOrEmpty(password))
            {
                throw new ArgumentException("password can't be empty");
            }

            return PerformUserLookup(settings, username, password);
        }

        public bool AuthenticateUser(
            Settings settings,
            string username,
            string password,
            IList<string> requiredProperties,
            out PropertyDictionary properties)
        {
            if (string.IsNullOrEmpty(username))
            {
                throw new ArgumentException("username can't be empty");
            }

            if (string.IsNullOrEmpty(password))
            {
                throw new ArgumentException("password can't be empty");
            }

            var lookupResult = PerformUserPropertyLookup(settings, requiredProperties, username, password);

            // On failure Properties is the empty dictionary created by the result's initializer,
            // so callers receive an empty dictionary rather than null.
            properties = lookupResult.Properties;
            return !lookupResult?.IsError ?? false;
        }

        public LdapAuthenticationResult AuthenticateUserWithResult(
            Settings settings,
            string username,
            string password,
            IList<string> requiredProperties)
        {
            if (string.IsNullOrEmpty(username))
            {
                throw new ArgumentException("username can't be empty");
            }

            if (string.IsNullOrEmpty(password))
            {
                throw new ArgumentException("password can't be empty");
            }

            return PerformUserPropertyLookup(settings, requiredProperties, username, password);
        }

        public bool Search(
            Settings settings,
            string username,
            IList<string> requiredProperties,
            out PropertyDictionary properties)
        {
            if (string.IsNullOrEmpty(username))
            {
                throw new ArgumentException("username can't be empty");
            }

            // No password is passed, so AcquireDirectoryEntry binds with the running process's
            // security context instead of the user's credentials.
            var lookupResult = PerformUserPropertyLookup(settings, requiredProperties, username);
            properties = lookupResult.Properties;
            return !lookupResult?.IsError ?? false;
        }

        public LdapAuthenticationResult SearchWithResult(
            Settings settings,
            string username,
            IList<string> requiredProperties)
        {
            if (string.IsNullOrEmpty(username))
            {
                throw new ArgumentException("username can't be empty");
            }

            return PerformUserPropertyLookup(settings, requiredProperties, username);
        }

        /// <summary>
        /// Builds a dictionary with the first value of each requested attribute found on the search
        /// result. Attributes absent from the result are left out, so the dictionary can have fewer
        /// keys than were requested.
        /// </summary>
        private static PropertyDictionary ResultToDictionary(
            List<string> requiredProperties,
            SearchResult searchResult)
        {
            if (requiredProperties == null)
            {
                throw new ArgumentException("requiredProperties cannot be null");
            }

            var returnedProperties = new PropertyDictionary();

            requiredProperties.ToList().ForEach(k =>
            {
                if (searchResult.Properties.Contains(k))
                {
                    // Multi-valued attributes keep only their first value, converted with
                    // ToString.
                    returnedProperties[k] = searchResult.Properties[k][0].ToString();
                }
            });

            return returnedProperties;
        }

        /// <summary>
        /// Escapes the characters that are special in LDAP search filters (backslash, asterisk,
        /// both parentheses and NUL) as a backslash plus two hex digits, so they are matched
        /// literally instead of being read as filter syntax. For example a(b* becomes a\28b\2a, and
        /// a null value returns null.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            if (value == null)
            {
                return null;
            }

            var builder = new StringBuilder();

            foreach (var c in value)
            {
                switch (c)
                {
                    case '\\':
                        builder.Append("\\5c");
                        break;
                    case '*':
                        builder.Append("\\2a");
                        break;
                    case '(':
                        builder.Append("\\28");
                        break;
                    case ')':
                        builder.Append("\\29");
                        break;
                    case '\0':
                        builder.Append("\\00");
                        break;
                    default:
                        builder.Append(c);
                        break;
                }
            }

            return builder.ToString();
        }

        private LdapAuthenticationResult PerformUserLookup(
            Settings settings,
            string username,
            string password)
        {
            try
            {
                // Binds with the user's own credentials and AuthenticationTypes.Secure;
                // constructing the DirectoryEntry does not contact the server by itself.
                using (var entry = new DirectoryEntry(
                    settings.LDAPAddressConnectionString,
                    username,
                    password,
                    AuthenticationTypes.Secure))
                {
                    // Reading NativeObject forces the bind, so wrong credentials or an unreachable
                    // server surface here as a COMException that the catch below converts.
                    object _ = entry.NativeObject;
                    return new LdapAuthenticationResult();
                }
            }
            catch (COMException ex)
            {
                return new LdapAuthenticationResult(ex);
            }
        }

        private LdapAuthenticationResult PerformUserPropertyLookup(
            Settings settings,
            IList<string> requiredProperties,
            string username,
            string password = null)
        {
            try
            {
                // Both the entry and the searcher are disposed when the block exits, including on
                // the early returns inside it.
                using (var entry = AcquireDirectoryEntry(
                    settings.LDAPAddressConnectionString,
                    username,
                    password))
                using (var directorySearcher = new DirectorySearcher(entry))
                {
                    directorySearcher.SearchScope = SearchScope.Subtree;
                    directorySearcher.Filter = string.Format(DefaultFilterFormat, EscapeFilterValue(username));
                    // requiredProperties must not be null: ToList then throws
                    // ArgumentNullException, which is not a COMException and so escapes this
                    // method.
                    var requiredPropertyList = requiredProperties.ToList();

                    requiredPropertyList.ForEach(k =>
                    {
                        directorySearcher.PropertiesToLoad.Add(k);
                    });

                    // FindOne performs the bind and the search, and returns null when no entry
                    // matches the filter.
                    var searchResult = directorySearcher.FindOne();

                    if (searchResult != null)
                    {
                        return new LdapAuthenticationResult(ResultToDictionary(requiredPropertyList, searchResult));
                    }
                    else
                    {
                        // A missing account is reported in the Authentication category, the same
                        // one used for rejected credentials.
                        return new LdapAuthenticationResult
                        {
                            IsError = true,
                            Error = "errorAuthentication",
                            ErrorDescription = "Required properties not found.",
                            ErrorType = LdapAuthenticationErrorType.Authentication
                        };
                    }
                }
            }
            catch (COMException ex)
            {
                return new LdapAuthenticationResult(ex);
            }
        }

        /// <summary>
        /// A null password selects the constructor without credentials, so the bind uses the
        /// current process's security context. An empty password is not null and still goes through
        /// the credential path.
        /// </summary>
        private DirectoryEntry AcquireDirectoryEntry(
            string connectionString,
            string username,
            string password = null)
        {
            if (password != null)
            {
                return new DirectoryEntry(connectionString, username, password, AuthenticationTypes.Secure);
            }
            else
            {
                return new DirectoryEntry(connectionString);
            }
        }
    }
}
