using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Claims;
using System.Text;
using System.Threading.Tasks;
using IdentityModel.Client;
using Evritro.Core.Ldap;
using Evritro.IdentityModel;
using Evritro.IdentityModel.Claims;
using Evritro.IdentityModel.Validation;
using Xunit;

namespace Security.Tests.IdentityModel
{
    /// <summary>
    /// Sign-in flow chosen by the MFP client, and the token requests it sends to a token endpoint
    /// on 127.0.0.1.
    /// </summary>
    public class AuthenticationMethodTests : IDisposable
    {
        private static readonly Guid CustomerId = Guid.Parse("7d0c4a51-3c55-4bfa-9b1e-0f5f6f0a2a10");
        private readonly LoopbackIdentityServer _server;
        private readonly EmailSetting _email = new EmailSetting();
        private readonly FakeLdap _ldap = new FakeLdap();
        private (int, string) _tokenAnswer = (200, "{\"access_token\":\"at-1\",\"token_type\":\"Bearer\",\"expires_in\":3600}");

        public AuthenticationMethodTests()
        {
            _server = new LoopbackIdentityServer(r => _tokenAnswer);
        }

        public void Dispose() => _server.Dispose();

        private MfpAuthenticationClient Client(bool ldap = false, bool cloudKeys = false)
        {
            var options = new MfpAuthenticationClientOptions(false)
            {
                LdapAuthentication = ldap,
                LdapAuthenticator = _ldap,
                CurrentDomain = "corp.example",
                KeyProvider = new MfpAuthenticationKeyProvider(cloudKeys),
                ClientCredentialsProvider = new FixedCredentials(),
                DiscoveryCache = new DiscoveryCache(_server.Authority, new DiscoveryPolicy { RequireHttps = false })
            };
            return new MfpAuthenticationClient(options, new TokenResponseValidator(), new IdentityTokenValidator(options.DiscoveryCache), _email);
        }

        private LoopbackIdentityServer.Received LastTokenRequest()
        {
            var request = _server.Requests.Last();
            Assert.Equal("/login/connect/token", request.Path);
            Assert.Equal("?customer-id=" + CustomerId, request.Query);
            Assert.Equal("Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("site-client:site-secret")), request.Headers["Authorization"]);
            return request;
        }

        private static string B64(string value) => Convert.ToBase64String(Encoding.UTF8.GetBytes(value));

        [Fact]
        public async Task Identity_and_secret_pick_the_flow_from_their_shape()
        {
            var client = Client();

            // A one-time code is recognised, but the MFP options leave that flow off by default.
            await Assert.ThrowsAsync<NotSupportedException>(() => client.AuthenticateWithIdentityAndSecretAsync(CustomerId, "", "123456"));
            client.Options.SupportedAuthenticationFlows |= SupportedAuthenticationFlows.OtpAuthorizationCode;
            var otp = await client.AuthenticateWithIdentityAndSecretAsync(CustomerId, "", "123456");
            Assert.Equal("at-1", otp.AccessToken);
            var form = LastTokenRequest().Form;
            Assert.Equal("urn:mps:oauth:grant-type:otp:authorization_code", form["grant_type"]);
            Assert.Equal("123456", form["code"]);

            await client.AuthenticateWithIdentityAndSecretAsync(CustomerId, "ann", "1234", scope: "urn:mps:scope:imfp:user");
            form = LastTokenRequest().Form;
            Assert.Equal("urn:mps:oauth:grant-type:external-login-authentication", form["grant_type"]);
            Assert.Equal("managed-print-solutions:pin", form["urn:mps:oauth:external-login-authentication:provider"]);
            Assert.Equal(B64("ann:1234"), form["urn:mps:oauth:external-login-authentication:provider-id"]);
            Assert.Equal("urn:mps:scope:imfp:user", form["scope"]);

            var card = new ClaimsCollection().Add(new Claim("urn:mps:claim:subject:card", "c1"));
            await client.AuthenticateWithIdentityAndSecretAsync(CustomerId, "ann", "1234", card);
            form = LastTokenRequest().Form;
            Assert.Equal("password", form["grant_type"]);
            Assert.Equal("c1", form["urn:mps:claim:subject:card"]);

            await client.AuthenticateWithIdentityAndSecretAsync(CustomerId, "ann", "s3cret!", extra: new { Forwarded = "for=asset-1" });
            form = LastTokenRequest().Form;
            Assert.Equal(new[] { "password", "ann", "s3cret!", "for=asset-1" }, new[] { form["grant_type"], form["username"], form["password"], form["Forwarded"] });
        }

        [Fact]
        public async Task Email_sign_in_wins_and_refuses_passwords()
        {
            var client = Client();
            _email.Enabled = true;

            await client.AuthenticateWithIdentityAndSecretAsync(CustomerId, "ann@corp.example", "s3cret!");
            var form = LastTokenRequest().Form;
            Assert.Equal("managed-print-solutions:email-pin", form["urn:mps:oauth:external-login-authentication:provider"]);
            Assert.Equal(B64("ann@corp.example:s3cret!"), form["urn:mps:oauth:external-login-authentication:provider-id"]);

            await Assert.ThrowsAsync<NotSupportedException>(() => client.AuthenticateUsernameAndPasswordAsync(CustomerId, "ann", "s3cret!"));
        }

        [Fact]
        public async Task Ldap_sign_in_reports_directory_errors_and_sends_the_account_as_principal_name()
        {
            var client = Client(ldap: true, cloudKeys: true);

            _ldap.Result = () => new LdapAuthenticationResult(new COMException("The server is not operational."));
            Assert.Equal("LDAPConnectionError", (await client.AuthenticateUsernameAndPasswordAsync(CustomerId, "ann", "pw")).Error);

            _ldap.Result = () => new LdapAuthenticationResult(new COMException("The user name or password is incorrect."));
            Assert.Equal("LDAPAuthenticationFailure", (await client.AuthenticateUsernameAndPasswordAsync(CustomerId, "ann", "pw")).Error);
            Assert.Empty(_server.Requests);

            _ldap.Result = () => new LdapAuthenticationResult();
            var result = await client.AuthenticateUsernameAndPasswordAsync(CustomerId, "ann", "pw");
            Assert.False(result.IsError);
            var form = LastTokenRequest().Form;
            Assert.Equal("managed-print-solutions", form["urn:mps:oauth:external-login-authentication:provider"]);
            Assert.Equal(await new CloudAuthenticationKeyProvider().UserPrincipalNameAsync("ann@corp.example"), form["urn:mps:oauth:external-login-authentication:provider-id"]);
            Assert.Equal("ann", form["urn:mps:claim:network-id"]);
            Assert.False(form.ContainsKey("password"));
        }

        [Fact]
        public async Task Disabled_flows_throw_before_any_request()
        {
            var client = Client();
            client.Options.SupportedAuthenticationFlows = SupportedAuthenticationFlows.Card;

            await Assert.ThrowsAsync<NotSupportedException>(() => client.AuthenticatePinCodeAsync(CustomerId, "9999"));
            await Assert.ThrowsAsync<NotSupportedException>(() => client.AuthenticateUsernameAndPinAsync(CustomerId, "ann", "1234"));
            Assert.Empty(_server.Requests);

            Assert.False(new CloudAuthenticationClientOptions().SupportedAuthenticationFlows.HasFlag(SupportedAuthenticationFlows.UsernameAndPassword));
        }

        [Fact]
        public async Task Card_sign_in_sends_only_the_key_and_an_error_answer_is_an_error_result()
        {
            var client = Client(cloudKeys: true);
            _tokenAnswer = (400, "{\"error\":\"invalid_grant\",\"error_description\":\"unknown card\"}");

            var result = await client.AuthenticateCardAsync(CustomerId, "04A1B2C3");

            var form = LastTokenRequest().Form;
            Assert.Equal("managed-print-solutions:card", form["urn:mps:oauth:external-login-authentication:provider"]);
            Assert.Equal(await new CloudAuthenticationKeyProvider().CardAsync("04A1B2C3"), form["urn:mps:oauth:external-login-authentication:provider-id"]);
            Assert.DoesNotContain("04A1B2C3", _server.Requests.Last().Body);
            Assert.True(result.IsError);
            Assert.Equal("invalid_grant", result.Error);
            Assert.Equal("unknown card", result.ErrorDescription);
            Assert.Null(result.AccessToken);
        }

        [Fact]
        public async Task A_delegation_token_request_made_with_its_default_constructor_is_sent_as_a_delegation_grant()
        {
            using (var http = new System.Net.Http.HttpClient())
            {
                var request = new Evritro.IdentityModel.Messages.DelegationTokenRequest
                {
                    Address = _server.Authority + "/connect/token",
                    ClientId = "site-client",
                    ClientSecret = "site-secret"
                };
                request.Parameters.AddRequired("token", "user-token");

                var response = await http.RequestTokenAsync(request);

                Assert.False(response.IsError, response.Error);
                var form = _server.Requests.Last().Form;
                Assert.Equal("urn:mps:oauth:grant-type:delegation", form["grant_type"]);
                Assert.Equal("user-token", form["token"]);
            }
        }
    }
}
