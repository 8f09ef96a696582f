namespace Evritro.IdentityModel;

using System;

/// <summary>
/// All service wide constants
/// </summary>
public static class PidConstants
{
    /// <summary>
    /// Fixed namespace Guid; changing it changes every value derived from it elsewhere.
    /// </summary>
    public static readonly Guid IdentityServiceNamespace = new Guid("21acd879-7dfe-48a7-838e-7fd3ec701013");

    /// <summary>
    /// Attribute update sources.
    /// The source originating a change to a user profile. Tenant authorizes
    /// update source type against his subscribed source configurations.
    /// </summary>
    public static class AttributeUpdateSourceTypes
    {
        public const string System = "system";
        public const string Manual = "manual";
        public const string Scim = "scim";

        /// <summary>
        /// Lists every source type above; a new source constant must also be added here to count as
        /// supported.
        /// </summary>
        public static readonly string[] SupportedAttributeUpdateSourcesTypes = new[]
        {
            System, Manual, Scim
        };
    }

    /// <summary>
    /// Supported identity assertion types
    /// </summary>
    public static class IdentityAssertionType
    {
        /// <summary>
        /// Prefix shared by all assertion types; Card expands to "urn:identity:assertion:card".
        /// </summary>
        private const string AssertionTypeBase = "urn:identity:assertion:";

        /// <summary>
        /// The card identity assertion type
        /// </summary>
        public const string Card = AssertionTypeBase + "card";

        /// <summary>
        /// Defines all supported identity assertion types
        /// </summary>
        public static string[] SupportedTypes = { Card };
    }

    /// <summary>
    /// Authentication methods.
    /// </summary>
    public static class AuthenticationMethods
    {
        public const string PasswordlessEmail = "passwordlessEmail";
    }

    /// <summary>
    /// Claims constants.
    /// </summary>
    public static class ClaimTypes
    {
        /// <summary>
        /// Prefix common to the service's claim types; the full claim names below repeat it
        /// literally rather than building on this constant.
        /// </summary>
        public const string ClaimKey = "urn:mps:claim:";
        public const string CustomerId = "urn:mps:claim:customer-id";
        public const string NetworkId = "urn:mps:claim:network-id";
        public const string ReportingUserId = "urn:mps:claim:reporting-user-id";
        public const string ReportingUserDomain = "urn:mps:claim:reporting-user-domain";
        public const string DataPrivacyRegion = "urn:mps:claim:user-data-privacy-region";
        public const string FallbackDataPrivacyRegion = "urn:mps:claim:user-fallback-data-privacy-region";
        public const string UserReferenceId = "urn:mps:claim:user-reference-id";
        public const string UserSecureAssetId = "urn:mps:claim:user-secure-asset-id";
        public const string UserEmail = "urn:mps:claim:user-email";
        public const string PreferredUsernameClaim = "urn:mps:claim:preferred_username";
        public const string UserType = "urn:mps:claim:user-type";
        public const string ActiveBillingAccountId = "urn:mps:claim:active-billing-account-id";
        public const string ActiveBillingAccountExpiresAt = "urn:mps:claim:active-billing-account-expires-at";
        public const string SecureAssetId = "urn:mps:claim:secure-asset-id";
        public const string AttributeUpdateSource = "urn:mps:claim:attribute-update-source";
        public const string ReportingUserJobTitle = "urn:mps:claim:reporting-user-job-title";
        public const string ReportingUserDepartment = "urn:mps:claim:reporting-user-department";
        public const string ReportingUserManager = "urn:mps:claim:reporting-user-manager";
        
        /// <summary>
        /// Kept only for existing callers; new code uses SubjectCard.
        /// </summary>
        [Obsolete("Convert use to SubjectCard")]
        public const string SubjectCardHash = "urn:mps:claim:subject:hash:card";
        /// <summary>
        /// Kept only for existing callers; new code uses SubjectPin.
        /// </summary>
        [Obsolete("Convert use to SubjectPin")]
        public const string SubjectPinHash = "urn:mps:claim:subject:hash:pin";
        public const string SubjectCard = "urn:mps:claim:subject:card";
        public const string SubjectPin = "urn:mps:claim:subject:pin";
        
        /// <summary>
        /// Unlike the others, this claim type has no urn prefix.
        /// </summary>
        public const string HomeDirectory = "home_directory";
        
        // SCIM Enterprise User claims
        public const string EnterpriseUserKey = "urn:mps:claim:enterprise-user:";
        public const string EnterpriseUserManager = EnterpriseUserKey + "manager";

        /// <summary>
        /// [enterprise] The cost center,
        /// </summary>
        public const string EnterpriseUserCostCenter = EnterpriseUserKey + "costCenter";
        public const string EnterpriseUserDepartment = EnterpriseUserKey + "department";
        public const string EnterpriseUserDivision = EnterpriseUserKey + "division";
        public const string EnterpriseUserEmployeeNumber = EnterpriseUserKey + "employeeNumber";
        public const string EnterpriseUserOrganization = EnterpriseUserKey + "organization";
        /// <summary>
        /// This one uses "job-title" where the sibling attributes keep camelCase names.
        /// </summary>
        public const string EnterpriseUserJobTitle = EnterpriseUserKey + "job-title";
    }

    /// <summary>
    /// Metadata for clients
    /// </summary>
    public static class ClientMetadata
    {
        /// <summary>
        /// JSON property names for the service's extra client registration metadata, used by the
        /// registration model's serialization attributes.
        /// </summary>
        public const string Scope = "scope";
        public const string IdentityProviderRestrictions = "identity_providers";
        public const string ClientClaims = "client_claims";
        public const string AccessToken = "access_token";
        public const string RefreshToken = "refresh_token";
        public const string AuthorizationCode = "authorization_code";

        public static class AccessTokenMetadata
        {
            /// <summary>
            /// Access token metadata: the token type and its lifetime.
            /// </summary>
            public const string Type = "type";
            public const string Lifetime = "lifetime";
        }

        public static class AuthorizationCodeMetadata
        {
            /// <summary>
            /// Authorization code metadata: the code lifetime.
            /// </summary>
            public const string Lifetime = "lifetime";
        }

        /// <summary>
        /// Client claim metadata: whether claims are included, plus the claim list itself.
        /// </summary>
        public static class ClientClaimsMetadata
        {
            public const string IncludeClaims = "include_claims";
            public const string Claims = "claims";

            public static class ClaimMetadata
            {
                /// <summary>
                /// Field names for each entry in the claim list.
                /// </summary>
                public const string Type = "type";
                public const string Value = "value";
            }
        }

        public static class RefreshTokenMetadata
        {
            /// <summary>
            /// Refresh token metadata: usage, expiration mode, and the absolute and sliding
            /// lifetimes.
            /// </summary>
            public const string Usage = "usage";
            public const string Expiration = "expiration";
            public const string AbsoluteLifetime = "absolute_lifetime";
            public const string SlidingLifetime = "sliding_lifetime";
        }
    }

    /// <summary>
    /// Registration errors. See http://tools.ietf.org/html/rfc7591 for more details.
    /// </summary>
    public static class ClientRegistrationErrors
    {
        /// <summary>
        /// Error codes returned by client registration, in the style of the dynamic registration
        /// protocol.
        /// </summary>
        public const string InsufficentScope = "insufficient_scope";
        public const string InvalidRequest = "invalid_request";
        public const string InvalidScope = "invalid_scope";
        public const string InvalidGrant = "invalid_grant";
        public const string UnsupportedResponseType = "unsupported_response_type";
    }

    /// <summary>
    /// Values that mark who a forwarded request came from.
    /// </summary>
    public static class ForwardedForTypes
    {
        /// <summary>
        /// The forwarded for file imfp type
        /// </summary>
        public const string Mfp = "mfp";
    }

    /// <summary>
    /// Defines the valid grant types
    /// </summary>
    public static class GrantTypes
    {
        /// <summary>
        /// The secure login grant type
        /// </summary>
        [Obsolete("Convert usage to ExternalLogin")]
        public const string SecureLogin = "urn:mps:oauth:grant-type:hash-login-authentication";

        /// <summary>
        /// The external login grant goes with the ExternalLoginIdentityProvider and
        /// ExternalLoginIdentityProviderKey request keys.
        /// </summary>
        public const string ExternalLogin = "urn:mps:oauth:grant-type:external-login-authentication";
        public const string PasswordlessEmail = "urn:mps:oauth:grant-type:passwordless-email-authentication";


        /// <summary>
        /// The digest grant type
        /// </summary>
        public const string Digest = "digest";

        /// <summary>
        /// The otp authorize grant type
        /// </summary>
        public const string OtpAuthorize = "urn:mps:oauth:grant-type:otp:authorize";

        /// <summary>
        /// The otp authorization code grant type
        /// </summary>
        public const string OtpAuthorizationCode = "urn:mps:oauth:grant-type:otp:authorization_code";

        /// <summary>
        /// The guest invite grant type
        /// </summary>
        public const string GuestInvite = "urn:mps:oauth:grant-type:guest:invite";

        /// <summary>
        /// The guest invite code grant type
        /// </summary>
        public const string GuestInviteCode = "urn:mps:oauth:grant-type:guest:invite_code";

        /// <summary>
        /// Grant that trades a secure asset for a token.
        /// </summary>
        public const string SecureAssetToken = "urn:mps:oauth:grant-type:secure-asset-token";

        /// <summary>
        /// Delegation grant value; the delegation request type sends it.
        /// </summary>
        public const string Delegation = "urn:mps:oauth:grant-type:delegation";

        /// <summary>
        /// Grant that exchanges a reference token for another token.
        /// </summary>
        public const string ReferenceTokenExchange = "urn:mps:oauth:grant-type:reference-token-exchange";
    }

    /// <summary>
    /// Request parameter names that carry an identity assertion and its value.
    /// </summary>
    public static class IdentityAssertionParameters
    {
        /// <summary>
        /// The identity assertion type
        /// </summary>
        public const string Type = "assertion-type";

        /// <summary>
        /// The identity assertion value
        /// </summary>
        public const string Value = "assertion-value";
    }

    /// <summary>
    /// The available login providers
    /// </summary>
    public static class LoginProviders
    {
        /// <summary>
        /// The default mps login provider
        /// </summary>
        public const string Mps = "managed-print-solutions";

        /// <summary>
        /// The raw login provider
        /// </summary>
        public const string MpsRaw = "managed-print-solutions:raw";

        /// <summary>
        /// The card id based login provider
        /// </summary>
        public const string MpsCard = "managed-print-solutions:card";

        /// <summary>
        /// The raw card id based login provider
        /// </summary>
        public const string MpsRawCard = "managed-print-solutions:raw:card";

        /// <summary>
        /// The pin login provider.
        /// This provider requires the pin be hashed.
        /// </summary>
        public const string MpsPin = "managed-print-solutions:pin";

        /// <summary>
        /// The card hash login provider
        /// This provider requres the card to be hashed.
        /// </summary>
        public const string MpsHash = "managed-print-solutions:hash";

        /// <summary>
        /// The email pin login provider
        /// This providere sends a requested pin to a user and then validates the pin against what was sent
        /// </summary>
        public const string MpsEmailPin = "managed-print-solutions:email-pin";

        /// <summary>
        /// The digest login provider
        /// </summary>
        public const string MpsDigest = "managed-print-solutions:digest";
        
        /// <summary>
        /// The pin-code provider, kept separate from the hashed MpsPin provider.
        /// </summary>
        public const string MpsPinCode = "managed-print-solutions:pin-code";
    }

    /// <summary>
    /// Otp errors.
    /// </summary>
    public static class OtpErrors
    {
        /// <summary>
        /// Errors returned for OTP requests; the client and request codes share their values with
        /// the OAuth ones.
        /// </summary>
        public const string InvalidToken = "invalid_token";
        public const string Claimed = "token_claimed";
        public const string ExpiredToken = "token_expired";

        public const string InvalidClient = "invalid_client";
        public const string InvalidRequest = "invalid_request";
    }

    /// <summary>
    /// Supported otp provider types
    /// </summary>
    public static class OtpProviderTypes
    {
        /// <summary>
        /// The card registration provider type
        /// </summary>
        public const string CardRegistration = "card-registration";
    }

    /// <summary>
    /// Errors returned when claiming an OTP token.
    /// </summary>
    public static class OtpTokenClaimErrors
    {
        /// <summary>
        /// Invalid request.
        /// client is missing the required parameter, includes an
        /// unsupported parameter value (other than grant type),
        /// repeats a parameter, includes multiple credentials,
        /// utilizes more than one mechanism for authenticating the
        /// client, or is otherwise malformed.
        /// </summary>
        public const string InvalidRequest = "invalid_request";

        /// <summary>
        /// Client authentication failed.
        /// Client authentication failed (e.g., unknown client, no
        /// client authentication included, or unsupported
        /// authentication method).  The authorization server MAY
        /// return an HTTP 401 (Unauthorized) status code to indicate
        /// which HTTP authentication schemes are supported.  If the
        /// client attempted to authenticate via the "Authorization"
        /// request header field, the authorization server MUST
        /// respond with an HTTP 401 (Unauthorized) status code and
        /// include the "WWW-Authenticate" response header field
        /// matching the authentication scheme used by the client.
        /// </summary>
        public const string InvalidClient = "invalid_client";

        /// <summary>
        /// The token parameter is required when supplying a grant type of <see cref="GrantTypes.OtpAuthorizationCode"/>
        /// </summary>
        public const string MissingToken = "missing_token";
    }

    /// <summary>
    /// Otp token errors.
    /// </summary>
    public static class OtpTokenErrors
    {
        /// <summary>
        /// Invalid request.
        /// client is missing the required parameter, includes an
        /// unsupported parameter value (other than grant type),
        /// repeats a parameter, includes multiple credentials,
        /// utilizes more than one mechanism for authenticating the
        /// client, or is otherwise malformed.
        /// </summary>
        public const string InvalidRequest = "invalid_request";

        /// <summary>
        /// Client authentication failed.
        /// Client authentication failed (e.g., unknown client, no
        /// client authentication included, or unsupported
        /// authentication method).  The authorization server MAY
        /// return an HTTP 401 (Unauthorized) status code to indicate
        /// which HTTP authentication schemes are supported.  If the
        /// client attempted to authenticate via the "Authorization"
        /// request header field, the authorization server MUST
        /// respond with an HTTP 401 (Unauthorized) status code and
        /// include the "WWW-Authenticate" response header field
        /// matching the authentication scheme used by the client.
        /// </summary>
        public const string InvalidClient = "invalid_client";

        /// <summary>
        /// Invalid otp provider name.
        /// </summary>
        public const string InvalidProvider = "invalid_provider";

        /// <summary>
        /// The provider does not support otp token generation
        /// </summary>
        public const string UnsupportedProviderType = "unsupported_provider_type";
    }

    /// <summary>
    /// Otp token responses.
    /// </summary>
    public static class OtpTokenResponse
    {
        /// <summary>
        /// The oauth2 parameter names specific to otp responses
        /// </summary>
        public const string OtpToken = "otp_token";

        /// <summary>
        /// Standard OAuth response field names reused by OTP responses; OtpTokenType is the
        /// token_type value they return.
        /// </summary>
        public const string ExpiresIn = "expires_in";
        public const string TokenType = "token_type";
        public const string Error = "error";
        public const string ErrorDescription = "error_description";
        public const string OtpTokenType = "OTP";
    }

    /// <summary>
    /// Extensions to the oauth2 token request
    /// </summary>
    public static class RequestKeys
    {
        /// <summary>
        /// The secure login identify provider
        /// </summary>
        [Obsolete("Convert usage to ExternalLoginIdentityProvider")]
        public const string SecureLoginIdentityProvider = "urn:mps:oauth:hash-login-authentication:provider";

        /// <summary>
        /// The secure login identify provider key
        /// </summary>
        [Obsolete("Convert usage to ExternalLoginIdentityProviderKey")]
        public const string SecureLoginIdentityProviderKey = "urn:mps:oauth:hash-login-authentication:provider-hash";

        /// <summary>
        /// Identity provider for the external login grant.
        /// </summary>
        public const string ExternalLoginIdentityProvider = "urn:mps:oauth:external-login-authentication:provider";

        /// <summary>
        /// The secure login identify provider key
        /// </summary>
        public const string ExternalLoginIdentityProviderKey = "urn:mps:oauth:external-login-authentication:provider-id";

        /// <summary>
        /// THe reference token length
        /// </summary>
        public const string ReferenceTokenLength = "urn:mps:oauth:reference-token-length";

        /// <summary>
        /// The token response authorization type
        /// </summary>
        public const string TokenResponseType = "urn:mps:oauth:token-response-type";

        /// <summary>
        /// The token lifetime
        /// </summary>
        public const string TokenLifetime = "urn:mps:oauth:token-lifetime";

        /// <summary>
        /// The revocation client id
        /// </summary>
        public const string RevocationClientId = "urn:mps:revocation:client-id";

        /// <summary>
        /// The revocation subject id
        /// </summary>
        public const string RevocationSubjectId = "urn:mps:revocation:subject-id";

        /// <summary>
        /// The expiration of individual accounts. This will only effect tokens issued for the issuing principal.
        /// This is a domain centric setting and not client specific.
        /// </summary>
        public const string AccountExpiration = "urn:mps:account-expiration";

        /// <summary>
        /// The normalized token request parameter key
        /// </summary>
        public const string Token = "token";

        /// <summary>
        /// OTP.
        /// </summary>
        public const string OtpRequestKey = "urn:mps:oauth:otp:";

        /// <summary>
        /// Otp provider type.
        /// </summary>
        public const string OtpProvider = OtpRequestKey + "provider";

        /// <summary>
        /// Validation of the otp itself.
        /// </summary>
        public const string OtpValidatorRange = OtpRequestKey + "validator-range";

        /// <summary>
        /// Otp type.
        /// </summary>
        public const string OtpType = OtpRequestKey + "type";

        /// <summary>
        /// Otp secret.
        /// </summary>
        public const string OtpSecret = OtpRequestKey + "secret";

        /// <summary>
        /// Otp algorthim.
        /// </summary>
        public const string OtpAlgorthim = OtpRequestKey + "algorthim";

        /// <summary>
        /// Otp period.
        /// </summary>
        public const string OtpPeriod = OtpRequestKey + "period";

        /// <summary>
        /// Otp counter value.
        /// </summary>
        public const string OtpCounter = OtpRequestKey + "counter";

        /// <summary>
        /// Otp digits.
        /// </summary>
        public const string OtpDigits = OtpRequestKey + "digits";

        /// <summary>
        /// Otp issuer.
        /// </summary>
        public const string OtpIssuer = OtpRequestKey + "issuer";

        /// <summary>
        /// Passwordless email values reuse the OTP prefix.
        /// </summary>
        public const string PasswordlessEmail = OtpRequestKey + "email";
        
        public const string PasswordlessEmailToken = OtpRequestKey + "email-token";

        

        /// <summary>
        /// The requested issuer
        /// </summary>
        public const string RequestedIssuer = "requested_issuer";

        /// <summary>
        /// The requested token subject
        /// </summary>
        public const string RequestedSubject = "requested_subject";

        /// <summary>
        /// The issuer of the subject token
        /// </summary>
        public const string SubjectIssuer = "subject_issuer";
    }

    /// <summary>
    /// Defines all revocation errors
    /// </summary>
    public static class RevocationErrors
    {
        /// <summary>
        /// Error codes returned by the revocation endpoint.
        /// </summary>
        public const string InvalidRequest = "invalid_request";
        public const string InvalidClient = "invalid_client";
    }

    /// <summary>
    /// The scopes available for revocation
    /// </summary>
    public static class ScopeNames
    {
        /// <summary>
        /// Scopes that let a caller revoke clients or user subjects.
        /// </summary>
        public const string ClientRevocation = "administration:client.revoke";
        public const string SubjectRevocation = "urn:mps:scope:user-revocation";
    }

    /// <summary>
    /// Token endpoint specific error types
    /// </summary>
    public static class TokenErrors
    {
        /// <summary>
        /// Token endpoint errors for an unknown identity provider or OTP provider.
        /// </summary>
        public const string UnsupportedIdentityProvider = "unsupported_identity_provider";
        public const string UnsupportedOneTimePasswordProvider = "unsupported_otp_provider";
    }

    public static class TokenResponseTypes
    {
        /// <summary>
        /// Value for the TokenResponseType request key.
        /// </summary>
        public const string AuthorizationCode = "authorization-code";
    }

    /// <summary>
    /// All user types.
    /// </summary>
    public static class UserTypes
    {
        /// <summary>
        /// Values are capitalised; comparisons against them have to match case.
        /// </summary>
        public const string NormalUser = "User";
        public const string GuestUser = "Guest";
    }
}
