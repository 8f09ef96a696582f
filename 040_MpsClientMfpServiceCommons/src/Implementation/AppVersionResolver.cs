/*
 * Compares a client application's version string with this assembly's version, taken from the
 * execution environment. It also decides whether a given version is at or below a fixed threshold
 * that requires a user reset. Both values are read once in the constructor, so later changes to
 * the environment are not seen.
 */
namespace Mps.Client.Mfp.Service.Commons.Implementation
{
    using Mps.Client.Mfp.Service.Commons.Interfaces;
    using ElteLix.Mps.Client.Mfp.Constants;
    using ElteLix.Mps.Client.Mfp.Interfaces;

    /// <summary>
    /// Class to resolve and check wether the client application version matches the assembly version.
    /// </summary>
    public class AppVersionResolver : IAppVersionResolver
    {
        private readonly ILogProvider _logProvider;
        private readonly IExecutionEnvironment _executionEnvironment;
        private readonly string _assemblyVersion;
        private readonly string _lastVersionToRequireReset;

        /// <summary>
        /// Initializes a new instance of the <see cref="AppVersionResolver"/> class.
        /// </summary>
        /// <param name="logProvider">Log provider.</param>
        /// <param name="executionEnvironment">Execution environment.</param>
        public AppVersionResolver(ILogProvider logProvider, IExecutionEnvironment executionEnvironment)
        {
            this._logProvider = logProvider;
            this._executionEnvironment = executionEnvironment;
            this._lastVersionToRequireReset = "3.29.6.0";
            this._assemblyVersion = this._executionEnvironment.AssemblyVersion;
        }

        /// <inheritdoc />
        public bool IsCompatibleVersion(string appVersion)
        {
            const string methodName = nameof(AppVersionResolver) + "." + nameof(this.IsCompatibleVersion);
            this._logProvider.Runtime.LogVerbose(Vendor.Mps, $"[{methodName}] Client application version [{appVersion}]. Expected [{this._assemblyVersion}]. Matches? {string.Equals(appVersion, this._assemblyVersion)}");
            return string.Equals(appVersion, this._assemblyVersion);
        }

        /// <inheritdoc />
        public bool IsUserResetRequired(string appVersion)
        {
            // System.Version.Parse throws for null or malformed text, so callers must pass a
            // parsable version.
            System.Version currentAppVersion = System.Version.Parse(appVersion);
            return System.Version.Parse(this._lastVersionToRequireReset).CompareTo(currentAppVersion) >= 0;
        }
    }
}
