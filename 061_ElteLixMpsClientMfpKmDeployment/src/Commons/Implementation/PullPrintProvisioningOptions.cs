using System.Xml.Serialization;

namespace ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Implementation
{
    /// <summary>
    /// Root object that XmlSerializer reads from and writes to PullPrintProvisioningOptions.xml.
    /// Its public settable properties form the file layout, so renaming one changes the element
    /// name in the file.
    /// </summary>
    public  class PullPrintProvisioningOptions : ApplicationProvisioningOptions
    {
        public PullPrintProvisioningAppConfig AppConfig { get; set; }

        public PullPrintProvisioningRegistrationSettings RegistrationSettings { get; set; }

        public IconSettings IconSettings { get; set; }
    }

  /// <summary>
  /// Class containing configuration for KM Setup sequence
  /// </summary>
    public  class PullPrintProvisioningAppConfig : ApplicationConfiguration
    {
      public string AppNode { get; set; }
    }

    public class PullPrintProvisioningRegistrationSettings : RegistrationSettings
    {
        /// <summary>
        /// Whether we should display at startup the status bar to the user.
        /// </summary>
        public bool DisplayStatusBar { get; set; }

        public bool EnableLocalAccess { get; set; }

        /// <summary>
        /// Timeout waiting for registration response in seconds.
        /// </summary>
        public int TimeOut { get; set; }

        public string Url { get; set; }

        /// <summary>
        /// Addresses to foward to Directly to the MPS.
        /// </summary>
        public string BypassAddresses { get; set; }
    }
}
