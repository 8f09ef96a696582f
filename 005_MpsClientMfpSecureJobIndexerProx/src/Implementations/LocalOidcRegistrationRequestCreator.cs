/*
 * Builds OIDC dynamic client registration requests for an MFP client bound to one customer id. The
 * Guid overloads format the id and delegate to the string overloads. The string overloads differ
 * only in their grant types, and they share MfpRegistrationRequest for the client name, the scope
 * and the customer-id claim.
 */
using Evritro.IdentityModel.Models;
using System;
using static Evritro.IdentityModel.Models.RegistrationRequest;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    internal class LocalOidcRegistrationRequestCreator
    {
        /// <summary>
        /// Format "D" gives 32 hex digits in hyphen-separated groups with no braces, and that text
        /// is what reaches the client name and claim.
        /// </summary>
        public static RegistrationRequest MfpCloudRegistrationRequest(Guid customerId)
        {
            return MfpCloudRegistrationRequest(customerId.ToString("D"));
        }

        public static RegistrationRequest MfpLocalRegistrationRequest(Guid customerId)
        {
            return MfpLocalRegistrationRequest(customerId.ToString("D"));
        }

        public static RegistrationRequest MfpCloudRegistrationRequest(string customerId)
        {
            return MfpRegistrationRequest(customerId, new[]
            {
                "client_credentials",
                "urn:mps:oauth:grant-type:external-login-authentication",
            });
        }

        /// <summary>
        /// Identical to the cloud request except that it adds the password grant.
        /// </summary>
        public static RegistrationRequest MfpLocalRegistrationRequest(string customerId)
        {
            return MfpRegistrationRequest(customerId, new[]
            {
                "client_credentials",
                "urn:mps:oauth:grant-type:external-login-authentication",
                "password"
            });
        }

        private static RegistrationRequest MfpRegistrationRequest(string customerId, string[] grantTypes)
        {
            // Scope is a single space-separated string, and every fragment but the last ends in a
            // space so the words stay apart after concatenation. The customer id appears both in
            // the client name and as the value of the customer-id claim, and IncludeClaims is set
            // so that claim is requested.
            return new RegistrationRequest
            {
                ClientName = $"MFP client - {customerId}",
                Scope = ("openid profile email " +
                "urn:mps:scope:imfp:service " +
                "urn:mps:scope:imfp:user " +
                "urn:mps:scope:customer-id " +
                "urn:mps:scope:profile"),
                GrantTypes = grantTypes,
                ClientClaims = new ClientClaimsRequest
                {
                    IncludeClaims = true,
                    Claims = new[]
                    {
                        new ClientClaimsRequest.ClaimRequest{Type = "urn:mps:claim:customer-id", Value = customerId}
                    }
                }
            };
        }
    }
}
