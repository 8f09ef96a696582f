/*
 * Reads and checks card-login JWTs signed with a per-asset HMAC secret. GetTokenFromJwt reads the
 * Token claim unchecked and derives that asset's secret with GetClientSecret from the
 * registration's RSA key XML. It keeps the claim only if ValidateToken accepts the signature and
 * lifetime under that secret. GetUserIdFromToken reads the User_ID claim with no signature or
 * lifetime check.
 */
namespace Mps.Client.Mfp.Ricoh.Auth.WebApi.Implementation
{
    using Mps.Client.Mfp.Ricoh.Auth.WebApi.Interfaces;
    using System;
    using System.IdentityModel.Tokens.Jwt;
    using System.Linq;
    using System.Security.Claims;
    using System.Text;
    using System.Xml.Linq;
    using Microsoft.IdentityModel.Tokens;
    using Mps.Client.Mfp.Service.Commons.Implementation;
    using Newtonsoft.Json;
    using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
    public class RicohCacJwtTokenHelper : IRicohCacJwtTokenHelper
    {
        const string CLAIM_TYPE_USER_ID = "User_ID";
        const string ATTRIBUTE_NAME_MODULUS = "Modulus";
        const string ATTRIBUTE_NAME_EXPONENT = "Exponent";
        const string CLAIM_TYPE_TOKEN = "Token";

        private readonly ICustomerKeyProvider _customerKeyProvider;

        public RicohCacJwtTokenHelper(ICustomerKeyProvider customerKeyProvider)
        {
            _customerKeyProvider = customerKeyProvider;
        }

        /// <summary>
        /// Returns the device token (asset id) a card-login JWT carries, once its HMAC signature and
        /// lifetime check out against the client secret of that asset; an empty string otherwise.
        /// </summary>
        public string GetTokenFromJwt(string jwtToken)
        {
            var handler = new JwtSecurityTokenHandler();
            if (string.IsNullOrWhiteSpace(jwtToken) || !handler.CanReadToken(jwtToken))
            {
                return "";
            }

            // The claim has to be read before validation because its value selects the secret that
            // validation needs. If several Token claims exist, the last one is used.
            var token = handler.ReadJwtToken(jwtToken).Claims.LastOrDefault(c => c.Type.Equals(CLAIM_TYPE_TOKEN))?.Value;
            if (string.IsNullOrWhiteSpace(token))
            {
                return "";
            }

            var clientSecret = GetClientSecret(_customerKeyProvider.Registration.PrivateRsaKey, token);
            return ValidateToken(jwtToken, clientSecret) ? token : "";
        }
        public string GetUserIdFromToken(string jwtToken)
        {
            // Reads claims without checking signature or expiry. With several User_ID claims the
            // last one wins, and an unreadable token gives an empty string.
            string userId = "";
            JwtSecurityTokenHandler handler = new JwtSecurityTokenHandler();
            if (handler.CanReadToken(jwtToken))
            {
                JwtSecurityToken ut = handler.ReadJwtToken(jwtToken);
                foreach (Claim claim in ut.Claims)
                {
                    if (claim.Type.Equals(CLAIM_TYPE_USER_ID))
                    {
                        userId = claim.Value;
                    }
                }
            }

            return userId;
        }
        public bool ValidateToken(string jwtTokenWithAdditioanlInfo, string clientSecretKey)
        {
            // A bad signature, an expired token and a parse error all surface here as null, so
            // each gives false.
            ClaimsPrincipal principal = GetPrincipalFromToken(jwtTokenWithAdditioanlInfo, clientSecretKey);
            if (principal == null)
            {
                return false;
            }
            return true;
        }

        private ClaimsPrincipal GetPrincipalFromToken(string receivedToken, string clientSecretKey)
        {
            try
            {
                var tokenHandler = new JwtSecurityTokenHandler();
                if (tokenHandler.ReadToken(receivedToken) is JwtSecurityToken jwtToken)
                {
                    // The UTF-8 bytes of the secret text form the symmetric key, so the token must
                    // have been signed with the same string.
                    var key = Encoding.UTF8.GetBytes(clientSecretKey);
                    
                    // Zero clock skew rejects a token the moment exp passes, and
                    // RequireExpirationTime rejects a token with no exp. Issuer and audience are
                    // not checked.
                    var validations = new TokenValidationParameters
                    {
                        ValidateLifetime = true,
                        RequireExpirationTime = true,
                        ValidateIssuer = false,
                        ValidateAudience = false,
                        IssuerSigningKey = new SymmetricSecurityKey(key),
                        ClockSkew = TimeSpan.Zero
                    };
                    
                    var claims = tokenHandler.ValidateToken(receivedToken, validations, out var tokenSecure);
                    return claims;
                }
                return null; // invalid token
            }
            catch
            {
                // Every exception, including one from ReadToken on malformed text, is turned into
                // null.
                return null; // invalid      
            }
        }
        /// <summary>
        /// Concatenates the text of the Modulus and Exponent child elements in document order. It
        /// then passes that text and the asset id to SimpleAesEncryptor.Encrypt and returns what
        /// Encrypt writes to its out argument. Key text that is not XML makes XElement.Parse throw,
        /// and nothing here catches it.
        /// </summary>
        public string GetClientSecret(string _customerKey, string assetId)
        {
            string sharedKey = "";

            var elements = XElement.Parse(_customerKey).Elements().ToList();
            foreach (var e in elements)
            {
                // Only local names are compared, so element namespaces make no difference; every
                // other child element is ignored.
                if (e.Name.LocalName.Equals(ATTRIBUTE_NAME_MODULUS) ||
                    e.Name.LocalName.Equals(ATTRIBUTE_NAME_EXPONENT))
                {
                    sharedKey += e.Value;
                }
            }
            SimpleAesEncryptor.Encrypt(sharedKey, assetId, out sharedKey);

            return sharedKey;
        }
    }
}
