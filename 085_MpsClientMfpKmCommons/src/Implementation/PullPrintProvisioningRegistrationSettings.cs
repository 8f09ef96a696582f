using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Implementation;
namespace Mps.Client.Mfp.Km.Commons.Implementation
{
    /// <summary>
    /// Stores the settings for devices which permit pass-through proxies.
    /// </summary>
    public class PullPrintProvisioningRegistrationSettings : RegistrationSettings
    {
        /// <summary>
        /// Gets or sets value indicating whether the status bar is displayed.
        /// </summary>
        public bool DisplayStatusBar { get; set; }

        /// <summary>
        /// Gets or sets value representing the device's local URL access settings.
        /// </summary>
        public bool EnableLocalAccess { get; set; }

        /// <summary>
        /// Gets or sets value representing the IWS registration timeout value.
        /// </summary>
        public int TimeOut { get; set; }

        /// <summary>
        /// Gets or sets value representing the URL of the cloud site that will be used for Pull Printing.
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// Gets or sets value representing a pipe (|) delimited list of addresses 
        /// which should directly be accessible and not use proxy.
        /// </summary>
        public string BypassAddresses { get; set; }
    }
}
