/*
 * Defines the 32 deployment result strings. Every value equals its member name except
 * ValidateFail. Most failure kinds come as a pair: a base code and a version with an "Uninstall"
 * suffix for the uninstall path.
 */
namespace Mps.Client.Mfp.CloudConnector.Constants
{
    /// <summary>
    /// Deployment-specific responsecodes
    /// </summary>
    public static class ResponseCodes
    {
        /// <summary>
        /// These two report the security state of a device rather than a failure.
        /// </summary>
        public const string Secured = "Secured";
        public const string Unsecured = "Unsecured";
        public const string IncorrectAdminPassword = "IncorrectAdminPassword";
        public const string PrinterUncontactable = "PrinterUncontactable";
        public const string InstallFail = "InstallFail";
        public const string UninstallFail = "UninstallFail";
        /// <summary>
        /// The value is "ValidateInstallError", which differs from the member name, so compare
        /// against the constant and not the name.
        /// </summary>
        public const string ValidateFail = "ValidateInstallError";
        /// <summary>
        /// Uncontactable is a separate code from PrinterUncontactable, and the two are not
        /// interchangeable.
        /// </summary>
        public const string Uncontactable = "Uncontactable";
        public const string GeneralInstallError = "GeneralInstallError";
        public const string GeneralUninstallError = "GeneralUninstallError";
        public const string IncompatibleFirmware = "IncompatibleFirmware";
        /// <summary>
        /// Eight codes follow this base-plus-"Uninstall" pairing, from IncompatibleFirmware through
        /// InvalidPullBrowserFunctionVersion.
        /// </summary>
        public const string IncompatibleFirmwareUninstall = "IncompatibleFirmwareUninstall";
        public const string InvalidServerName = "InvalidServerName";
        public const string InstallLoginAppFail = "InstallLoginAppFail";
        public const string InstallPrintReleaseFail = "InstallPrintReleaseFail";
        public const string RestartRequired = "RestartRequired";
        public const string ExistingAuthAppInstalled = "ExistingAuthAppInstalled";
        public const string DeviceIsLocked = "DeviceIsLocked";
        public const string DeviceIsLockedUninstall = "DeviceIsLockedUninstall";
        public const string InvalidCredentials = "InvalidCredentials";
        public const string InvalidCredentialsUninstall = "InvalidCredentialsUninstall";
        public const string NoExtendedMemory = "NoExtendedMemory";
        public const string NoExtendedMemoryUninstall = "NoExtendedMemoryUninstall";
        public const string SslNotEnabled = "SslNotEnabled";
        public const string SslNotEnabledUninstall = "SslNotEnabledUninstall";
        public const string InvalidSetupFunctionVersion = "InvalidSetupFunctionVersion";
        public const string InvalidSetupFunctionVersionUninstall = "InvalidSetupFunctionVersionUninstall";
        public const string InvalidAuthBrowserFunctionVersion = "InvalidAuthBrowserFunctionVersion";
        public const string InvalidAuthBrowserFunctionVersionUninstall = "InvalidAuthBrowserFunctionVersionUninstall";
        public const string InvalidPullBrowserFunctionVersion = "InvalidPullBrowserFunctionVersion";
        public const string InvalidPullBrowserFunctionVersionUninstall = "InvalidPullBrowserFunctionVersionUninstall";
        /// <summary>
        /// InternalAuthEnabled has no "Uninstall" counterpart.
        /// </summary>
        public const string InternalAuthEnabled = "InternalAuthEnabled";
    }
}
