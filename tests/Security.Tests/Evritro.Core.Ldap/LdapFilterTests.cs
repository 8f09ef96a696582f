using System.Reflection;
using Evritro.Core.Ldap;
using Xunit;

namespace Security.Tests.Ldap
{
    public class LdapFilterTests
    {
        private static string Filter(string userName)
        {
            var escape = typeof(LdapAuthenticator).GetMethod("EscapeFilterValue", BindingFlags.NonPublic | BindingFlags.Static);
            return string.Format(LdapAuthenticator.DefaultFilterFormat, escape.Invoke(null, new object[] { userName }));
        }

        [Theory]
        [InlineData("ann", "(sAMAccountName=ann)")]
        [InlineData("*", "(sAMAccountName=\\2a)")]
        [InlineData("a)(objectClass=*", "(sAMAccountName=a\\29\\28objectClass=\\2a)")]
        [InlineData("dom\\ann\0", "(sAMAccountName=dom\\5cann\\00)")]
        public void User_name_is_escaped_into_the_account_filter(string userName, string filter)
        {
            Assert.Equal(filter, Filter(userName));
        }
    }
}
