/*
 * Judges an app version string for compatibility and whether users need resetting.
 */
namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    public interface IAppVersionResolver
    {
        bool IsCompatibleVersion(string appVersion);
        bool IsUserResetRequired(string appVersion);
    }
}
