// Stand-in for the secure-print cloud services: its signing key, the JWTs it issues (user, client, device attestation, Office 365) and their check.
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Security.Claims;
using System.Security.Cryptography;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json.Linq;

namespace CloudServices
{
    public static class Tokens
    {
        private static readonly RsaSecurityKey Key = new RsaSecurityKey(new RSACryptoServiceProvider(2048)) { KeyId = Guid.NewGuid().ToString("N") };
        private static readonly JwtSecurityTokenHandler Handler = new JwtSecurityTokenHandler { MapInboundClaims = false };

        public static string Issue(string issuer, string audience, IEnumerable<Claim> claims, int lifetimeSeconds)
        {
            var now = DateTime.UtcNow;
            var token = new JwtSecurityToken(issuer, audience, claims, now.AddSeconds(-5), now.AddSeconds(lifetimeSeconds),
                new SigningCredentials(Key, SecurityAlgorithms.RsaSha256));
            return Handler.WriteToken(token);
        }

        /// <summary>The claims of a token this stand-in signed and that is still valid; null for any other.</summary>
        public static ClaimsPrincipal Read(string token)
        {
            if (string.IsNullOrWhiteSpace(token)) return null;
            try
            {
                return Handler.ValidateToken(token, new TokenValidationParameters
                {
                    IssuerSigningKey = Key,
                    ValidateIssuer = false,
                    ValidateAudience = false,
                    ValidateLifetime = true,
                    ClockSkew = TimeSpan.FromSeconds(30)
                }, out _);
            }
            catch (Exception e) when (e is SecurityTokenException || e is ArgumentException)
            {
                return null;
            }
        }

        public static string Get(this ClaimsPrincipal principal, string type) => principal?.Claims.FirstOrDefault(c => c.Type == type)?.Value;

        /// <summary>The key set published at the jwks endpoints.</summary>
        public static JObject Jwks()
        {
            var p = ((RSACryptoServiceProvider)Key.Rsa).ExportParameters(false);
            return new JObject
            {
                ["keys"] = new JArray(new JObject
                {
                    ["kty"] = "RSA", ["use"] = "sig", ["alg"] = "RS256", ["kid"] = Key.KeyId,
                    ["n"] = Base64UrlEncoder.Encode(p.Modulus), ["e"] = Base64UrlEncoder.Encode(p.Exponent)
                })
            };
        }

        /// <summary>A device attestation token for an asset of a customer, issued by <paramref name="issuer"/>.</summary>
        public static string Asset(Seed seed, string issuer, Guid customerId, Guid assetId) => Issue(issuer, "secure-asset", new[]
        {
            new Claim("sub", assetId.ToString()),
            new Claim("client_id", "secure-asset"),
            new Claim("urn:mps:claim:secure-asset-id", assetId.ToString()),
            new Claim("urn:mps:claim:customer-id", customerId.ToString())
        }, seed.AssetTokenLifetimeSeconds);

        /// <summary>The claims of a user, as the token and the user info answer give them.</summary>
        public static List<Claim> UserClaims(User user)
        {
            var claims = new List<Claim>
            {
                new Claim("sub", user.Subject),
                new Claim("name", user.Name ?? user.Username),
                new Claim("preferred_username", user.Username),
                new Claim("urn:mps:claim:network-id", user.Username),
                new Claim("urn:mps:claim:user-sequence-id", user.SequenceId.ToString()),
                new Claim("urn:mps:claim:customer-id", user.Customer.Id.ToString())
            };
            void Add(string type, string value) { if (!string.IsNullOrEmpty(value)) claims.Add(new Claim(type, value)); }
            Add("email", user.Email);
            Add("given_name", user.GivenName);
            Add("family_name", user.FamilyName);
            Add("home_directory", user.HomeDirectory);
            if (user.Guest) claims.Add(new Claim("urn:mps:claim:user-type", "guest"));
            return claims;
        }
    }
}
