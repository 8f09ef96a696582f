/*
 * Debug settings: an asset id and an expiration as strings, plus mock and debug switches.
 */
namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    public interface IDebuggingEnvironment
    {
        string DebugMFPAssetId { get; }
        string DebugMFPExpiration { get; }
        bool EnableMocks { get; }
        bool EnableDebug { get; }
    }
}
