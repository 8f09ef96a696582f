/*
 * Contract for a cache of values keyed by customer id and key string, and optionally by asset id
 * as well; stored values may be null, and RegisterCacheKeyDependencies ties one key to the keys it
 * depends on.
 */
#nullable enable
using System;

namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    public interface ISiteServiceCache
    {
        void RegisterCacheKeyDependencies(string cacheKey, string[] dependentOnCacheKeys);
        T? GetValue<T>(Guid customerId, string key);
        void SetValue<T>(Guid customerId, string cacheKey, T? value);
        void SetValue<T>(Guid customerId, Guid assetId, string key, T? settings);
        /// <summary>
        /// This is the only overload that takes its own expiry, in seconds.
        /// </summary>
        void SetValue<T>(Guid customerId, Guid assetId, string key, T? settings, int cacheExpiryInSeconds);        
        T? GetValue<T>(Guid customerId, Guid assetId, string key);
        void RemoveValue(Guid customerId, string key);
        void RemoveValueWithAssetId(Guid customerId, Guid assetId, string key);
        void RemoveAssetIdRelatedValue(Guid customerId, string cacheKey);
    }
}
