using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Implementation;
namespace Mps.Client.Mfp.Km.Commons.Implementation
{
    /// <summary>
    /// Stores the settings provided via provisioning for the Pull Print application.
    /// </summary>
    public class PullPrintProvisioningOptions : ApplicationProvisioningOptions
    {
        /// <summary>
        /// Gets or sets value representing the details of the application's configuration xml file on the device.
        /// </summary>
        public PullPrintProvisioningAppConfig AppConfig { get; set; }

        /// <summary>
        /// Gets or sets value representing the settings for devices which permit pass-through proxies.
        /// </summary>
        public PullPrintProvisioningRegistrationSettings RegistrationSettings
        {
            // AppConfig, RegistrationSettings and IconSettings are null on a new instance. The
            // default file written by PullPrintProvisioningOptionsProvider fills all three.
            get; set;
        }

        /// <summary>
        /// Gets or sets value representing the settings for application icons which load on activation or restart.
        /// </summary>
        public IconSettings IconSettings
        {
            get; set;
        }
    }
}
