namespace Evritro.MpsClientMfpLibCommons.Commons.Interface
{
    /// <summary>
    /// Expiry is in seconds; when sliding is true, expiry is measured from the last access.
    /// </summary>
    public interface ICacheControlEnvironment
    {
        int SiteServiceCacheExpiryInSeconds { get; }

        bool ShouldUseSlidingCacheExpiration { get; }
    }
}
