/*
 * Caches values in memory per customer, and removes linked entries when an entry changes. Every
 * key is stored as "customerId:key", so customers never share entries. Callers can register, for a
 * key, a list of other keys that must be dropped whenever that key is set or removed. The removal
 * cascades: each dropped key also drops its own registered keys for the same customer. Expiry is a
 * single length in seconds from the cache-control environment. It is either sliding or absolute,
 * as the environment chooses.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging;
using ElteLix.Mps.Client.Mfp;
using Evritro.MpsClientMfpLibCommons.Commons.Interface;

namespace Evritro.MpsClientMfpLibCommons.SecureJobIndexerProxy.Implementation
{
    public class SiteServiceCache : ISiteServiceCache
    {
        private readonly ILogger<SiteServiceCache> _logger;
        private IMemoryCache _cache;
        private readonly TimeSpan _expirationTimespan;
        /// <summary>
        /// Seconds from the environment, converted once into _expirationTimespan, for example 300
        /// gives a five-minute lifetime for every entry.
        /// </summary>
        private readonly int _cacheExpirySeconds;

        /// <summary>
        /// Maps a bare key, with no customer part, to the keys to remove when it changes, so one
        /// registration applies to all customers.
        /// </summary>
        private ConcurrentDictionary<string, string[]> _dependencyStore = new ConcurrentDictionary<string, string[]>();
        private readonly bool _shouldUseSlidingExpiration;

        public SiteServiceCache(
            ILogger<SiteServiceCache> logger,
            IMemoryCache cache,
            ICacheControlEnvironment cacheControlEnvironment)
        {
            _logger = logger;
            _cache = cache;
            _cacheExpirySeconds = cacheControlEnvironment.SiteServiceCacheExpiryInSeconds;
            _shouldUseSlidingExpiration = cacheControlEnvironment.ShouldUseSlidingCacheExpiration;
            _expirationTimespan = TimeSpan.FromSeconds(_cacheExpirySeconds);
        }

        /// <summary>
        /// Registrations accumulate: registering "A" with ["B","C"] and then with ["C","D"] leaves
        /// "A" mapped to ["B","C","D"].
        /// </summary>
        public void RegisterCacheKeyDependencies(string cacheKey, string[] dependentOnCacheKeys)
        {
            _logger.LogTrace(
                $"{Constants.Vendor.Mps}: {nameof(SiteServiceCache)}.{nameof(RegisterCacheKeyDependencies)} " +
                $"Registering '{(dependentOnCacheKeys != null ? string.Join(",", dependentOnCacheKeys) : "")}' dependencies for key: {cacheKey}");

            // A null or empty list registers nothing, so no empty entry is ever stored.
            if (dependentOnCacheKeys == null || dependentOnCacheKeys.Length == 0)
            {
                return;
            }

            // The lock makes the read of the old list and the write of the merged list one step,
            // so concurrent registrations for the same key are not lost. It is static, so every
            // instance shares it.
            lock (_dependencyLock)
            {
                if (!_dependencyStore.TryGetValue(cacheKey, out var dependentKeys))
                {
                    _dependencyStore[cacheKey] = dependentOnCacheKeys;
                    return;
                }

                _dependencyStore[cacheKey] = dependentKeys.Concat(dependentOnCacheKeys).Distinct().ToArray();
            }
        }

        /// <summary>
        /// Returns default(T) when the prefixed key is missing or has expired.
        /// </summary>
        public T GetValue<T>(Guid customerId, string cacheKey)
        {
            var customerCacheKey = GetFullCacheKey(customerId, cacheKey);
            return _cache.Get<T>(customerCacheKey);
        }

        public void SetValue<T>(Guid customerId, string cacheKey, T value)
        {
            // Setting null is treated as a removal, so null is never stored and the key's
            // dependents are still cleared.
            if (value == null)
            {
                RemoveValue(customerId, cacheKey);
                return;
            }

            var customerCacheKey = GetFullCacheKey(customerId, cacheKey);

            // Sliding expiry restarts the lifetime on each read, while absolute expiry ends it a
            // fixed time after this set.
            var options = new MemoryCacheEntryOptions();
            if (_shouldUseSlidingExpiration)
            {
                options.SlidingExpiration = _expirationTimespan;
            }
            else
            {
                options.AbsoluteExpirationRelativeToNow = _expirationTimespan;
            }
            
            _cache.Set(customerCacheKey, value, options);
            // Dependents are cleared after the new value is stored. With "A" mapped to ["B"],
            // SetValue(c, "A", v) stores "c:A" and then removes "c:B".
            RemoveDependentCacheEntries(customerId, cacheKey);
        }

        public void RemoveValue(Guid customerId, string cacheKey)
        {
            _logger.LogTrace($"{Constants.Vendor.Mps}: {nameof(SiteServiceCache)}.{nameof(RemoveValue)} " +
                         $"Removing cached values for customer: {customerId} and key: {cacheKey}");
            
            var customerCacheKey = GetFullCacheKey(customerId, cacheKey);
            _cache.Remove(customerCacheKey);
            RemoveDependentCacheEntries(customerId, cacheKey);
        }

        /// <summary>
        /// Removal goes through RemoveValue, so it cascades: if "B" in turn maps to ["D"], removing
        /// "c:B" also removes "c:D", always for the same customer.
        /// </summary>
        private void RemoveDependentCacheEntries(Guid customerId, string cacheKey)
        {
            if (!_dependencyStore.TryGetValue(cacheKey, out var dependentKeys) || dependentKeys.Length == 0)
            {
                return;
            }

            Array.ForEach(dependentKeys, (dep) =>
            {
                RemoveValue(customerId, dep);
            });
        }

        /// <summary>
        /// For example, customer 3f2504e0-4f89-11d3-9a0c-0305e82c3301 and key "jobs" give
        /// "3f2504e0-4f89-11d3-9a0c-0305e82c3301:jobs".
        /// </summary>
        private string GetFullCacheKey(Guid customerId, string cacheKey)
        {
            return $"{customerId}:{cacheKey}";
        }

        private static readonly object _dependencyLock = new object();
    }
}
