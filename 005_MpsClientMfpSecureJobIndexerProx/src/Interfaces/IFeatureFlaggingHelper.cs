/*
 * Declares async feature-flag queries keyed by customer id, or by device asset id for raw values.
 * The value lookups return nullable strings.
 */
using System;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces
{
    public interface IFeatureFlaggingHelper
    {
        Task<bool> IsFeatureEnabledAsync(string featureKey, Guid customerId);

        Task<string?> GetFeatureFlagValueAsync(string featureKey, Guid customerId);

        Task<string?> GetFeatureFlagValueForDeviceAsync(string featureKey, Guid assetId);
    }
}
