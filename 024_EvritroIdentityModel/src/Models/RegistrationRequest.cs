/*
 * Extends the dynamic client registration document with extra metadata: identity provider
 * restrictions, client claims, and access token, refresh token and authorization code settings.
 * Each is serialized under the JSON names from the client metadata constants. Nested classes hold
 * each group, with property initializers supplying their defaults, and Scopes presents the
 * space-separated Scope string as a list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.Json.Serialization;
using IdentityModel.Client;

namespace Evritro.IdentityModel.Models;

public class RegistrationRequest : DynamicClientRegistrationDocument
{

    /// <summary>
    /// The access token, refresh token and authorization code groups and the restriction set all
    /// start non-null, but ClientClaims stays null until it is assigned.
    /// </summary>
    public RegistrationRequest()
    {
        AccessToken = new AccessTokenRequest();
        RefreshToken = new RefreshTokenRequest();
        AuthorizationCode = new AuthorizationCodeRequest();
        IdentityProviderRestrictions = new HashSet<string>();
    }

    /// <summary>
    /// Not serialized; it is derived from Scope on each read.
    /// </summary>
    [JsonIgnore]
    public IEnumerable<string> Scopes
    {
        get
        {
            if (!string.IsNullOrWhiteSpace(Scope))
            {
                // Example: " openid  profile " splits into empty and padded pieces, and trimming
                // plus filtering leaves ["openid", "profile"].
                return Scope.Split(' ')
                    .Select(s => s.Trim())
                    .Where(s => !string.IsNullOrWhiteSpace(s))
                    .ToArray();
            }

            return Array.Empty<string>();
        }
    }

    /// <summary>
    /// The constructor sets an empty HashSet, so adding the same provider twice keeps one entry
    /// until the collection is replaced.
    /// </summary>
    [JsonPropertyName(PidConstants.ClientMetadata.IdentityProviderRestrictions)]
    public ICollection<string> IdentityProviderRestrictions { get; set; }


    [JsonPropertyName(PidConstants.ClientMetadata.ClientClaims)]
    public ClientClaimsRequest ClientClaims { get; set; }

    [JsonPropertyName(PidConstants.ClientMetadata.AccessToken)]
    public AccessTokenRequest AccessToken { get; set; }

    [JsonPropertyName(PidConstants.ClientMetadata.RefreshToken)]
    public RefreshTokenRequest RefreshToken { get; set; }

    [JsonPropertyName(PidConstants.ClientMetadata.AuthorizationCode)]
    public AuthorizationCodeRequest AuthorizationCode { get; set; }
    public class ClientClaimsRequest
    {
        [JsonPropertyName(PidConstants.ClientMetadata.ClientClaimsMetadata.IncludeClaims)]
        public bool IncludeClaims { get; set; }

        [JsonPropertyName(PidConstants.ClientMetadata.ClientClaimsMetadata.Claims)]
        public ICollection<ClaimRequest> Claims { get; set; } = new HashSet<ClaimRequest>();

        public class ClaimRequest
        {
            [JsonPropertyName(PidConstants.ClientMetadata.ClientClaimsMetadata.ClaimMetadata.Type)]
            public string Type { get; set; }
            [JsonPropertyName(PidConstants.ClientMetadata.ClientClaimsMetadata.ClaimMetadata.Value)]
            public string Value { get; set; }
        }
    }

    public class AccessTokenRequest
    {
        /// <summary>
        /// DefaultValue attributes only describe defaults and set nothing. Reference is the enum's
        /// zero, so a new instance already holds it without an initializer.
        /// </summary>
        [JsonPropertyName(PidConstants.ClientMetadata.AccessTokenMetadata.Type)]
        [DefaultValue(AccessTokenType.Reference)]
        public AccessTokenType Type { get; set; }

        [JsonPropertyName(PidConstants.ClientMetadata.AccessTokenMetadata.Lifetime)]
        [DefaultValue(3600)]
        public int Lifetime { get; set; } = 3600;

        public enum AccessTokenType
        {
            Reference = 0,
            JWT = 1
        }
    }

    public class RefreshTokenRequest
    {
        [JsonPropertyName(PidConstants.ClientMetadata.RefreshTokenMetadata.Usage)]
        [DefaultValue(RefreshTokenUsage.OneTimeOnly)]
        public RefreshTokenUsage Usage { get; set; }

        /// <summary>
        /// Absolute is 1, not the enum's zero, so the initializer is what makes it the starting
        /// value. Usage needs no initializer because OneTimeOnly is 0.
        /// </summary>
        [JsonPropertyName(PidConstants.ClientMetadata.RefreshTokenMetadata.Expiration)]
        [DefaultValue(RefreshTokenExpiration.Absolute)]
        public RefreshTokenExpiration Expiration { get; set; } = RefreshTokenExpiration.Absolute;

        [JsonPropertyName(PidConstants.ClientMetadata.RefreshTokenMetadata.AbsoluteLifetime)]
        [DefaultValue(2592000)]
        public int AbsoluteLifetime { get; set; } = 2592000;

        /// <summary>
        /// The sliding default, 1296000, is half the absolute default of 2592000.
        /// </summary>
        [JsonPropertyName(PidConstants.ClientMetadata.RefreshTokenMetadata.SlidingLifetime)]
        [DefaultValue(1296000)]
        public int SlidingLifetime { get; set; } = 1296000;

        public enum RefreshTokenExpiration
        {
            Sliding = 0,
            Absolute = 1
        }

        public enum RefreshTokenUsage
        {
            OneTimeOnly = 0,
            ReUse = 1
        }
    }

    public class AuthorizationCodeRequest
    {
        /// <summary>
        /// Same default as the access token lifetime, 3600.
        /// </summary>
        [JsonPropertyName(PidConstants.ClientMetadata.AuthorizationCodeMetadata.Lifetime)]
        [DefaultValue(3600)]
        public int Lifetime { get; set; } = 3600;
    }
}
