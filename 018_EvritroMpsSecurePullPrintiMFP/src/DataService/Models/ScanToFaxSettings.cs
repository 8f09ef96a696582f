namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    /// <summary>
    /// Scan-to-fax settings of a device profile; the fax goes out as e-mail through the gateway.
    /// </summary>
    public class ScanToFaxSettings
    {
        public bool? UseSameSettingsAsScanToEmail { get; set; }

        public string SmtpServer { get; set; }

        public int? SmtpPort { get; set; }

        public bool? EnableSslTls { get; set; }

        public string SmtpUsername { get; set; }

        public string EncryptedSmtpPassword { get; set; }

        public int? MaximumFileSize { get; set; }

        public EmailToFaxGatewayOptions? EmailToFaxGatewayOptions { get; set; }

        public string CompanyDomain { get; set; }

        public string DedicatedFaxEmailAddress { get; set; }
    }
}
