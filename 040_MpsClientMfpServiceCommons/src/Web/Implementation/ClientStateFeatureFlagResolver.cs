/*
 * Looks up per-customer feature flags through the settings service, either one key on demand or as
 * a batch over the fixed key list below. The batch path starts a lookup for every key at once,
 * waits for all of them, and copies the pairs into a plain dictionary wrapped in a
 * FeatureFlagCollection. Nothing is cached, so each call goes back to the settings service.
 */
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.Service.Commons.Web.Implementation
{
    public class ClientStateFeatureFlagResolver : IClientStateFeatureFlagResolver
    {
        private readonly ISppSettingsService _settingsService;
        private readonly ILogProvider _logProvider;
        private List<string> _featureFlagKeys;
        private static readonly List<string> _staticFeatureFlagKeys = new List<string>()
        {
            "secure-print:scan-to-fax-enabled",
            "secure-print:localised-theme-enabled",
            "secure-print:user-portal-theme-enabled",
            "customer-friendly-name-enabled",
            "direct-print-increment-5-PCPP-697-enabled",
            "multiple-smtp-config-enabled"
        };

        public ClientStateFeatureFlagResolver(ISppSettingsService sppSettingsService, ILogProvider logProvider)
        {
            _settingsService = sppSettingsService;
            _logProvider = logProvider;
            // Assigns a reference to the shared static list rather than a copy, so every instance
            // iterates the same six keys.
            _featureFlagKeys = _staticFeatureFlagKeys;
        }

        public async Task<FeatureFlagCollection> GetAllEnabledFeatureFlagsAsync(Guid customerId)
        {
            var featureFlagCollection = new FeatureFlagCollection();
            var featureFlags = new ConcurrentDictionary<string, bool>();

            // Task.WhenAll runs the lookups concurrently and returns results in key order; if any
            // lookup faults, the await rethrows and no partial collection is returned.
            foreach (var result in await Task.WhenAll(_featureFlagKeys.Select(async flag =>
            {
                var featureFlagEnabled = await _settingsService.GetFeatureFlagEnabledAsync(customerId, flag);
                return new KeyValuePair<string, bool>(flag, featureFlagEnabled);
            })))
            {
                featureFlags[result.Key] = result.Value;
            }

            featureFlagCollection.FeatureFlags = new Dictionary<string, bool>(featureFlags);
            return featureFlagCollection;
        }

        /// <summary>
        /// Accepts any key, not only those in the static list, and asks the settings service
        /// directly.
        /// </summary>
        public async Task<bool> IsFeatureFlagEnabledAsync(Guid customerId, string featureKey)
        {
            return await _settingsService.GetFeatureFlagEnabledAsync(customerId, featureKey);
        }
    }
}
