using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Evritro.Core.Ldap;
using Evritro.IdentityModel;

namespace Security.Tests.IdentityModel
{
    internal class FixedCredentials : IAuthenticationClientCredentialsProvider
    {
        public Task<AuthenticationClientCredentials> GetAuthenticationClientCredentialsAsync() =>
            Task.FromResult(new AuthenticationClientCredentials { ClientId = "site-client", ClientSecret = "site-secret" });
    }

    internal class EmailSetting : IMfpAuthenticationClientSettings
    {
        public bool Enabled;

        public Task<bool> GetIsEmailAuthenticationEnabled(Guid customerId) => Task.FromResult(Enabled);
    }

    internal class FakeLdap : ILdapAuthenticator
    {
        public Func<LdapAuthenticationResult> Result = () => new LdapAuthenticationResult();

        public LdapAuthenticationResult AuthenticateUserWithResult(Settings settings, string username, string password) => Result();
        public LdapAuthenticationResult SearchWithResult(Settings settings, string username, IList<string> requiredProperties) => Result();
        public bool AuthenticateUser(Settings settings, string username, string password) => throw new NotSupportedException();
        public bool AuthenticateUser(Settings settings, string username, string password, IList<string> requiredProperties, out PropertyDictionary properties) => throw new NotSupportedException();
        public bool Search(Settings settings, string username, IList<string> requiredProperties, out PropertyDictionary properties) => throw new NotSupportedException();
        public LdapAuthenticationResult AuthenticateUserWithResult(Settings settings, string username, string password, IList<string> requiredProperties) => Result();
    }
}
