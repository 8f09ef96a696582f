/*
 * Logging settings: a verbose switch plus a debug asset id and expiration string.
 */
namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    public interface ILoggingEnvironment
    {
        bool IncludeVerbose { get; }
        string DebugMFPAssetId { get; }
        string DebugMFPExpiration { get; }
    }
}
