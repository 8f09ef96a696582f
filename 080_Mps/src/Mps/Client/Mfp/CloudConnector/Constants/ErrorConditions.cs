/*
 * Holds lowercase text constants for deployment error conditions. Most member names also appear in
 * ResponseCodes. Some values are full sentences, but others are short fragments, such as the
 * single word held by IncorrectAdminPassword. Exact text matters to anything comparing against
 * these values.
 */
namespace Mps.Client.Mfp.CloudConnector.Constants
{
    public static class ErrorConditions
    {
        public const string PrinterUncontactable = "can't communicate with device";
        public const string HpPrinterUncontactable = "can't communicate with hp device.";
        public const string IncompatibleFirmware = "unable to install secure print because the device firmware is too old";
        public const string InvalidServerName = "fully qualified domain name has changed since installation and invalidated the configuration";
        public const string DeviceIsLocked = "device is currently locked";
        public const string InvalidCredentials = "credentials are invalid";
        /// <summary>
        /// NoExtendedMemory and SslNotEnabled hold only the topic of the condition. The "no" or
        /// "not" lives in the member name, not in the string.
        /// </summary>
        public const string NoExtendedMemory = "extended memory";
        public const string SslNotEnabled = "ssl enabled";
        public const string InvalidSetupFunctionVersion = "setup function version";
        public const string InvalidAuthBrowserFunctionVersion = "authentication browser function version";
        public const string InvalidPullPrintFunctionVersion = "pull print browser function version";
        public const string ExistingAuthAppInstalled = "existing authentication";
        public const string IncorrectAdminPassword = "password";
        
        public const string InternalAuthEnabled = "internal authentication is enabled";
        
        public const string InstallLoginAppFail = "unable to install login app solution";
        public const string InstallPrintReleaseFail = "unable to install print release solution";
        public const string RestartRequired = "manual restart required";
    }
}
