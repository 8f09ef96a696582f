using System;

namespace Evritro.MpsClientMfpLibCommons.Commons.Interface
{
    /// <summary>
    /// Values are stored per customer id; RegisterCacheKeyDependencies links a key to the keys it
    /// depends on.
    /// </summary>
    public interface ISiteServiceCache
    {
        void RegisterCacheKeyDependencies(string cacheKey, string[] dependentOnCacheKeys);

        T GetValue<T>(Guid customerId, string key);

        void SetValue<T>(Guid customerId, string cacheKey, T value);

        void RemoveValue(Guid customerId, string key);
    }
}
