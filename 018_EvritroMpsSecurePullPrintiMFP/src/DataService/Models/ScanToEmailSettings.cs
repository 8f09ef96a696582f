namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    /// <summary>
    /// Scan-to-email settings of a device profile as the data service hands them out.
    /// </summary>
    public class ScanToEmailSettings
    {
        public bool ScanToEmailEnabled { get; set; }

        public bool? Office365EmailEnabled { get; set; }

        public string SmtpServer { get; set; }

        public int? SmtpPort { get; set; }

        public bool? EnableSslTls { get; set; }

        public string SmtpUsername { get; set; }

        public string SmtpPassword { get; set; }

        public string FromAddress { get; set; }

        public bool? FromAddressConfigurationEnabled { get; set; }

        public bool? IsToEmailEditable { get; set; }

        /// <summary>
        /// Null means no size limit is set.
        /// </summary>
        public int? MaximumFileSize { get; set; }
    }
}
