/*
 * Cache lifetime in seconds for site service values, and whether expiry slides.
 */
namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    public interface ICacheControlEnvironment
    {
        int SiteServiceCacheExpiryInSeconds { get; }
        bool ShouldUseSlidingCacheExpiration { get; }
    }
}
