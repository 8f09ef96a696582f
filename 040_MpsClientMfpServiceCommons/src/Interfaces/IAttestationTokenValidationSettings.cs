#nullable enable
using System.Threading.Tasks;

namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    /// <summary>
    /// Enumerator detemining how to determine whether to require asset token validation.
    /// </summary>
    public enum AttestationTokenValidationRequirement
    {
        /// <summary>
        /// Explicity state to never require that the asset token be provided.
        /// </summary>
        Never,
        /// <summary>
        /// Explicitly set to always require that the asset token be provided.
        /// </summary>
        Always,
        /// <summary>
        /// Determine at runtime whether to require whether to require the asset token to be provided.
        /// </summary>
        DetermineAtRuntime
    }

    /// <summary>
    /// Interface for retrieving background asset token validation requirement settings.
    /// </summary>
    public interface IAttestationTokenValidationSettings
    {
        /// <summary>
        /// Determine whether or not asset token should be validated based on the environment and configuration.
        /// </summary>
        AttestationTokenValidationRequirement PreCheckAssetTokenValidationRequirement();

        /// <summary>
        /// Check whether or not attestation token validation is required for the tenant.
        /// </summary>
        Task<bool> CheckIsAssetTokenValidationRequiredAsync();

        /// <summary>
        /// URI that can be used when retrieving the public key from the Identity Service to be used to validate the asset
        /// token.
        /// </summary>
        string? IdentityServiceUri { get; }
    }
}
