/*
 * Evaluates feature flags through an OpenFeature client. It targets either an organization keyed
 * by customer id or a device keyed by asset id. The two customer-scoped lookups store results in
 * the site service cache under the customer id and a key built from the feature key, and return
 * the cached value when one is present. The device lookup always goes to the client. Evaluation
 * defaults are false for booleans and an empty string for strings.
 */
namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    using System;
    using System.Threading.Tasks;
    using OpenFeature;
    using OpenFeature.Model;
    using Evritro.FeatureFlags;
    using Mps.Client.Mfp.Service.Commons.Interfaces;
    using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;

    public class FeatureFlaggingHelper : IFeatureFlaggingHelper
    {
        private readonly IFeatureClient featureFlagsClient;
        private readonly ISiteServiceCache _siteServiceCache;
        /// <summary>
        /// For example, feature key X gives FeatureFlaggingHelper:FeatureFlag:X for boolean
        /// results.
        /// </summary>
        private readonly string _featureFlagCacheKeyPrefix = $"{nameof(FeatureFlaggingHelper)}:FeatureFlag";

        public FeatureFlaggingHelper(IFeatureClient featureFlagsClient, ISiteServiceCache siteServiceCache)
        {
            this.featureFlagsClient = featureFlagsClient;
            _siteServiceCache = siteServiceCache;
        }

        public async Task<bool> IsFeatureEnabledAsync(string featureKey, Guid customerId)
        {
            var featureFlagCacheKey = $"{_featureFlagCacheKeyPrefix}:{featureKey}";
            // Reading the value as bool? separates a cached false from no entry, so false results
            // are served from the cache as well.
            var cachedFeatureResult = _siteServiceCache.GetValue<bool?>(customerId, featureFlagCacheKey);

            if (cachedFeatureResult.HasValue)
            {
                return cachedFeatureResult.Value;
            }

            var featureResult = await featureFlagsClient.GetBooleanValue(featureKey, false, EvaluationContext.Builder()
                .WithKindOrganization()
                .WithTargetingKey(customerId.ToString())
                .Build());

            _siteServiceCache.SetValue(customerId, featureFlagCacheKey, featureResult);

            return featureResult;
        }

        public async Task<string> GetFeatureFlagValueAsync(string featureKey, Guid customerId)
        {
            // The extra Value segment keeps string results apart from boolean results for the same
            // feature key. For example, FeatureFlaggingHelper:FeatureFlag:Value:X is distinct from
            // FeatureFlaggingHelper:FeatureFlag:X.
            var valueCacheKey = $"{_featureFlagCacheKeyPrefix}:Value:{featureKey}";
            var cachedFeatureValue = _siteServiceCache.GetValue<string>(customerId, valueCacheKey);

            // Only null is treated as a miss here, so a cached empty string is returned without
            // calling the client again.
            if (cachedFeatureValue != null)
            {
                return cachedFeatureValue;
            }

            var featureValueResult = await featureFlagsClient.GetStringValue(featureKey, string.Empty, EvaluationContext.Builder()
                .WithKindOrganization()
                .WithTargetingKey(customerId.ToString())
                .Build());

            _siteServiceCache.SetValue(customerId, valueCacheKey, featureValueResult);

            return featureValueResult;
        }

        public async Task<string> GetFeatureFlagValueForDeviceAsync(string featureKey, Guid assetId)
        {
            // The device kind is set by hand and the asset id is the targeting key. Nothing is
            // cached, so every call evaluates against the client.
            var featureValueResult = await featureFlagsClient.GetStringValue(featureKey, string.Empty, EvaluationContext.Builder()
                .Set("kind", "device")
                .WithTargetingKey(assetId.ToString())
                .Build());

            return featureValueResult;
        }
    }
}
