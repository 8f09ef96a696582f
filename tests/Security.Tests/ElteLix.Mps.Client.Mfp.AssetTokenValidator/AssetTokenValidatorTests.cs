using System;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Text;
using ElteLix.Mps.Client.Mfp.AssetTokenValidator;
using Evritro.IdentityModel;
using IdentityModel.Client;
using Microsoft.IdentityModel.Tokens;
using Security.Tests.IdentityModel;
using Xunit;

namespace Security.Tests.AssetTokenValidation
{
    /// <summary>
    /// Asset (attestation) tokens in a Basic header, checked against the keys the identity service
    /// on 127.0.0.1 publishes; the test makes its own signing keys.
    /// </summary>
    public class AssetTokenValidatorTests : IDisposable
    {
        // Key generation is slow under Mono: one service key and one foreign key serve every test.
        private static readonly RSA ServiceKey = new RSACryptoServiceProvider(2048);
        private static readonly RSA ForeignKey = new RSACryptoServiceProvider(2048);
        private readonly RSA _serviceKey = ServiceKey;
        private readonly LoopbackIdentityServer _server = new LoopbackIdentityServer(r => (404, "{}"));
        private readonly AssetTokenValidator _validator;

        public AssetTokenValidatorTests()
        {
            var p = _serviceKey.ExportParameters(false);
            _server.KeySetJson = "{\"keys\":[{\"kty\":\"RSA\",\"use\":\"sig\",\"alg\":\"RS256\",\"kid\":\"k1\"," +
                $"\"n\":\"{Base64UrlEncoder.Encode(p.Modulus)}\",\"e\":\"{Base64UrlEncoder.Encode(p.Exponent)}\"}}]}}";
            var options = new AccessTokenValidationOptions { Authority = _server.Authority };
            _validator = new AssetTokenValidator(new BasicAuthHeaderParser(), new AccessTokenAuthenticator(options, new Clock(), null));
        }

        public void Dispose()
        {
            _server.Dispose();
        }

        private string Token(RSA key, DateTime expires, string issuer = null)
        {
            var credentials = new SigningCredentials(new RsaSecurityKey(key) { KeyId = "k1" }, SecurityAlgorithms.RsaSha256);
            var token = new JwtSecurityToken(issuer ?? _server.Authority, "imfp", new[] { new Claim("urn:mps:claim:secure-asset-id", "asset-1") },
                expires.AddHours(-1), expires, credentials);
            return new JwtSecurityTokenHandler().WriteToken(token);
        }

        private static string Basic(string token) => "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("asset-1:" + token));

        [Fact]
        public void A_token_signed_by_the_service_and_in_date_is_accepted()
        {
            _validator.ValidateBasicAuthHeader(Basic(Token(_serviceKey, DateTime.UtcNow.AddMinutes(10))));
        }

        [Fact]
        public void Expired_foreign_or_wrongly_issued_tokens_are_refused()
        {
            Assert.Throws<Exception>(() => _validator.ValidateToken(Token(_serviceKey, DateTime.UtcNow.AddMinutes(-10))));
            Assert.Throws<Exception>(() => _validator.ValidateToken(Token(ForeignKey, DateTime.UtcNow.AddMinutes(10))));
            Assert.Throws<Exception>(() => _validator.ValidateToken(Token(_serviceKey, DateTime.UtcNow.AddMinutes(10), "http://127.0.0.1:1/other")));
            Assert.Throws<Exception>(() => _validator.ValidateToken("not-a-token"));
        }

        [Theory]
        [InlineData(null)]
        [InlineData("Bearer abc")]
        [InlineData("Basic %%%")]
        [InlineData("Basic YXNzZXQ=")]
        public void Headers_that_are_no_basic_credentials_are_refused(string header)
        {
            var e = Assert.Throws<Exception>(() => _validator.ValidateBasicAuthHeader(header));
            Assert.Contains("Invalid header", e.Message);
        }
    }
}
