/*
 * Builds registration requests for the MFP clients of one customer. The Guid overloads format the
 * id and forward to the string overloads. Those pick a grant type list and a space-separated scope
 * string and pass them to MfpRegistrationRequest. That method names the client after the customer
 * and attaches a single customer-id client claim with IncludeClaims set on.
 */
using System;
using IdentityModel;
using Evritro.IdentityModel.Models;

namespace Evritro.IdentityModel;

public static class OidcRegistrationRequestCreator
{
    public static RegistrationRequest MfpCloudRegistrationRequest(Guid customerId)
    {
        // The "D" format gives 32 hex digits in five hyphen-separated groups with no braces.
        return MfpCloudRegistrationRequest(customerId.ToString("D"));
    }

    public static RegistrationRequest MfpLocalRegistrationRequest(Guid customerId)
    {
        return MfpLocalRegistrationRequest(customerId.ToString("D"));
    }

    public static RegistrationRequest MfpCloudRegistrationRequest(string customerId)
    {
        // Differs from the local variant by using the OTP authorization code grant in place of
        // password and by adding three cloudprint scopes.
        return MfpRegistrationRequest(customerId,
            new[] {
                OidcConstants.GrantTypes.ClientCredentials,
                PidConstants.GrantTypes.ExternalLogin,
                PidConstants.GrantTypes.OtpAuthorizationCode
            },
            $"{OidcConstants.StandardScopes.OpenId} {OidcConstants.StandardScopes.Profile} {OidcConstants.StandardScopes.Email} urn:mps:scope:imfp:service urn:mps:scope:imfp:user urn:mps:scope:customer-id urn:mps:scope:profile cloudprint:jobs:me cloudprint:documents:me cloudprint:printers.readonly"
        );
    }

    public static RegistrationRequest MfpLocalRegistrationRequest(string customerId)
    {
        return MfpRegistrationRequest(customerId,
            new[] {
                OidcConstants.GrantTypes.ClientCredentials,
                PidConstants.GrantTypes.ExternalLogin,
                OidcConstants.GrantTypes.Password
            },
            $"{OidcConstants.StandardScopes.OpenId} {OidcConstants.StandardScopes.Profile} {OidcConstants.StandardScopes.Email} urn:mps:scope:imfp:service urn:mps:scope:imfp:user urn:mps:scope:customer-id urn:mps:scope:profile");
    }

    public static RegistrationRequest MfpRegistrationRequest(
        string customerId,
        string[] grantTypes,
        string scope)
    {
        // Claims receives a fixed-size array in place of the default set, so later Add calls on
        // that collection throw.
        return new RegistrationRequest()
        {
            ClientName = "MFP client - " + customerId,
            Scope = scope,
            GrantTypes = grantTypes,
            ClientClaims = new RegistrationRequest.ClientClaimsRequest()
            {
                IncludeClaims = true,
                Claims = new[]
                {
                    new RegistrationRequest.ClientClaimsRequest.ClaimRequest
                    {
                        Type = PidConstants.ClaimTypes.CustomerId,
                        Value = customerId
                    }
                }
            }
        };
    }
}
