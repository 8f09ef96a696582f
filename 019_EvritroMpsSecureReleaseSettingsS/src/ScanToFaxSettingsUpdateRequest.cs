namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// Model Class for Scan to Fax Settings Update Request.
    /// </summary>
    public class ScanToFaxSettingsUpdateRequest
    {
        /// <summary>
        /// Gets or sets the SMTP server address.
        /// </summary>
        public string? SmtpServer { get; set; }

        /// <summary>
        /// Gets or sets the SMTP server port.
        /// </summary>
        public int? SmtpPort { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to enable SSL/TLS.
        /// </summary>
        public bool? EnableSslTls { get; set; }

        /// <summary>
        /// Gets or sets the SMTP username.
        /// </summary>
        public string? SmtpUsername { get; set; }

        /// <summary>
        /// Gets or sets the SMTP password.
        /// </summary>
        public string? SmtpPassword { get; set; }

        /// <summary>
        /// Gets or sets the maximum file size in bytes.
        /// </summary>
        public int? MaximumFileSize { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether scan to fax is enabled.
        /// </summary>
        public bool? ScanToFaxEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to use the same settings as Scan to Email.
        /// </summary>
        public bool? UseSameSettingsAsScanToEmail { get; set; }

        /// <summary>
        /// Gets or sets the email to fax gateway options.
        /// </summary>
        public EmailToFaxGatewayOptions EmailToFaxGatewayOptions { get; set; }

        /// <summary>
        /// Gets or sets the company domain.
        /// </summary>
        public string? CompanyDomain { get; set; }

        /// <summary>
        /// Gets or sets the dedicated fax email address.
        /// </summary>
        public string? DedicatedFaxEmailAddress { get; set; }
    }
}
