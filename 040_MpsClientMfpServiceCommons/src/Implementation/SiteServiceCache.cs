#nullable enable
using System;
using System.Collections.Concurrent;
using System.Linq;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging;
using Mps.Client.Mfp.Service.Commons.Interfaces;

namespace Mps.Client.Mfp.Service.Commons.Implementation
{
    /// <summary>
    /// Caches values per customer (and per asset), and clears dependent keys when a key is set or
    /// removed.
    /// </summary>
    public class SiteServiceCache : ISiteServiceCache
    {
        private static readonly object DependencyLock = new object();
        private readonly ILogger<SiteServiceCache> _logger;
        private readonly IMemoryCache _cache;
        private readonly TimeSpan _expirationTimespan;
        private readonly bool _shouldUseSlidingExpiration;
        private readonly ConcurrentDictionary<string, string[]> _dependencyStore = new ConcurrentDictionary<string, string[]>();

        /// <summary>
        /// The asset ids that hold a value, per customer and key, so a key can be cleared for
        /// every asset of a customer.
        /// </summary>
        private readonly ConcurrentDictionary<string, ConcurrentDictionary<Guid, byte>> _assetKeys = new ConcurrentDictionary<string, ConcurrentDictionary<Guid, byte>>();

        public SiteServiceCache(ILogger<SiteServiceCache> logger, IMemoryCache cache, ICacheControlEnvironment cacheControlEnvironment)
        {
            _logger = logger;
            _cache = cache;
            _expirationTimespan = TimeSpan.FromSeconds(cacheControlEnvironment.SiteServiceCacheExpiryInSeconds);
            _shouldUseSlidingExpiration = cacheControlEnvironment.ShouldUseSlidingCacheExpiration;
        }

        public void RegisterCacheKeyDependencies(string cacheKey, string[] dependentOnCacheKeys)
        {
            if (dependentOnCacheKeys == null || dependentOnCacheKeys.Length == 0)
            {
                return;
            }

            lock (DependencyLock)
            {
                _dependencyStore[cacheKey] = _dependencyStore.TryGetValue(cacheKey, out var existing)
                    ? existing.Concat(dependentOnCacheKeys).Distinct().ToArray()
                    : dependentOnCacheKeys;
            }
        }

        public T? GetValue<T>(Guid customerId, string key)
        {
            return _cache.Get<T>(CustomerKey(customerId, key));
        }

        public T? GetValue<T>(Guid customerId, Guid assetId, string key)
        {
            return _cache.Get<T>(AssetKey(customerId, assetId, key));
        }

        public void SetValue<T>(Guid customerId, string cacheKey, T? value)
        {
            if (value == null)
            {
                RemoveValue(customerId, cacheKey);
                return;
            }

            _cache.Set(CustomerKey(customerId, cacheKey), value, DefaultOptions());
            RemoveDependentCacheEntries(customerId, cacheKey);
        }

        public void SetValue<T>(Guid customerId, Guid assetId, string key, T? settings)
        {
            SetAssetValue(customerId, assetId, key, settings, DefaultOptions());
        }

        public void SetValue<T>(Guid customerId, Guid assetId, string key, T? settings, int cacheExpiryInSeconds)
        {
            SetAssetValue(customerId, assetId, key, settings, new MemoryCacheEntryOptions { AbsoluteExpirationRelativeToNow = TimeSpan.FromSeconds(cacheExpiryInSeconds) });
        }

        public void RemoveValue(Guid customerId, string key)
        {
            _logger.LogTrace($"{nameof(SiteServiceCache)}.{nameof(RemoveValue)} Removing cached values for customer: {customerId} and key: {key}");
            _cache.Remove(CustomerKey(customerId, key));
            RemoveDependentCacheEntries(customerId, key);
        }

        public void RemoveValueWithAssetId(Guid customerId, Guid assetId, string key)
        {
            _cache.Remove(AssetKey(customerId, assetId, key));
            if (_assetKeys.TryGetValue(CustomerKey(customerId, key), out var assets))
            {
                assets.TryRemove(assetId, out _);
            }
        }

        public void RemoveAssetIdRelatedValue(Guid customerId, string cacheKey)
        {
            if (_assetKeys.TryRemove(CustomerKey(customerId, cacheKey), out var assets))
            {
                foreach (var assetId in assets.Keys)
                {
                    _cache.Remove(AssetKey(customerId, assetId, cacheKey));
                }
            }
        }

        private void SetAssetValue<T>(Guid customerId, Guid assetId, string key, T? value, MemoryCacheEntryOptions options)
        {
            if (value == null)
            {
                RemoveValueWithAssetId(customerId, assetId, key);
                return;
            }

            _cache.Set(AssetKey(customerId, assetId, key), value, options);
            _assetKeys.GetOrAdd(CustomerKey(customerId, key), _ => new ConcurrentDictionary<Guid, byte>())[assetId] = 0;
        }

        private MemoryCacheEntryOptions DefaultOptions()
        {
            var options = new MemoryCacheEntryOptions();
            if (_shouldUseSlidingExpiration)
            {
                options.SlidingExpiration = _expirationTimespan;
            }
            else
            {
                options.AbsoluteExpirationRelativeToNow = _expirationTimespan;
            }
            return options;
        }

        private void RemoveDependentCacheEntries(Guid customerId, string cacheKey)
        {
            if (_dependencyStore.TryGetValue(cacheKey, out var dependentKeys))
            {
                foreach (var dependentKey in dependentKeys)
                {
                    RemoveValue(customerId, dependentKey);
                }
            }
        }

        private static string CustomerKey(Guid customerId, string key) => $"{customerId}:{key}";

        private static string AssetKey(Guid customerId, Guid assetId, string key) => $"{customerId}:{assetId}:{key}";
    }
}
