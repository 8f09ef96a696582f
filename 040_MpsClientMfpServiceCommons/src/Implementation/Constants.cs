namespace Mps.Client.Mfp.Service.Commons.Implementation
{
    /// <summary>
    /// Class to hold many of the constants used in the service.
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Gets the name of the service.
        /// </summary>
        public const string ServiceName = "MpsClientMfpHost";

        /// <summary>
        /// Gets the name of the mfp site service.
        /// </summary>
        public const string MfpSiteServiceName = "MfpSiteService";

        /// <summary>
        /// Gets the service started.
        /// </summary>
        public const string ServiceStarted = "ServiceStarted";

        /// <summary>
        /// Gets the service stopped.
        /// </summary>
        public const string ServiceStopped = "ServiceStopped";

        /// <summary>
        /// Gets the service exception.
        /// </summary>
        public const string ServiceException = "ServiceException";

        /// <summary>
        /// Gets the authorization success.
        /// </summary>
        public const string AuthorizationSuccess = "AuthorizationSuccess";

        /// <summary>
        /// Gets the install success.
        /// </summary>
        public const string InstallSuccess = "InstallSuccess";

        /// <summary>
        /// Gets the uninstall success.
        /// </summary>
        public const string UninstallSuccess = "UninstallSuccess";

        /// <summary>
        /// Gets the check prerequisites success.
        /// </summary>
        public const string CheckPrerequisitesSuccess = "CheckPrerequisitesSuccess";

        /// <summary>
        /// Gets the check install success.
        /// </summary>
        public const string CheckInstallSuccess = "CheckInstallSuccess";

        /// <summary>
        /// Gets the authentication success.
        /// </summary>
        public const string AuthenticationSuccess = "AuthenticationSuccess";

        /// <summary>
        /// Gets the kiosk login success.
        /// </summary>
        public const string KioskLoginSuccess = "KioskLoginSuccess";

        /// <summary>
        /// Gets the job transaction success.
        /// </summary>
        public const string JobTransactionSuccess = "JobTransactionSuccess";

        /// <summary>
        /// Gets the mps client MFP host startup time millis.
        /// </summary>
        public const string MpsClientMfpHostStartupTimeMillis = "MpsClientMfpHostStartupTimeMillis";

        /// <summary>
        /// Gets the authorization time millis.
        /// </summary>
        public const string AuthorizationTimeMillis = "AuthorizationTimeMillis";

        /// <summary>
        /// Gets the install time millis.
        /// </summary>
        public const string InstallTimeMillis = "InstallTimeMillis";

        /// <summary>
        /// Gets the uninstall time millis.
        /// </summary>
        public const string UninstallTimeMillis = "UninstallTimeMillis";

        /// <summary>
        /// Gets the check prerequisites time millis.
        /// </summary>
        public const string CheckPrerequisitesTimeMillis = "CheckPrerequisitesTimeMillis";

        /// <summary>
        /// Gets the check install time millis.
        /// </summary>
        public const string CheckInstallTimeMillis = "CheckInstallTimeMillis";

        /// <summary>
        /// Gets the authentication time millis.
        /// </summary>
        public const string AuthenticationTimeMillis = "AuthenticationTimeMillis";

        /// <summary>
        /// Gets the kiosk login time millis.
        /// </summary>
        public const string KioskLoginTimeMillis = "KioskLoginTimeMillis";

        /// <summary>
        /// Gets the job transaction time millis.
        /// </summary>
        public const string JobTransactionTimeMillis = "JobTransactionTimeMillis";

        /// <summary>
        /// Dictionary key for Asset Id.
        /// </summary>
        public const string AssetIdKey = "assetid";

        /// <summary>
        /// Dictionary key for User Id.
        /// </summary>
        public const string UserIdKey = "userid";
    }
}
