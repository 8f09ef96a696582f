namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// Model Class for Scan to Email Settings Update Request.
    /// </summary>
    public class ScanToEmailSettingsUpdateRequest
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
        /// Gets or sets the from email address.
        /// </summary>
        public string? FromAddress { get; set; }

        /// <summary>
        /// Gets or sets the SMTP password.
        /// </summary>
        public string? SmtpPassword { get; set; }

        /// <summary>
        /// Gets or sets the maximum file size in bytes.
        /// </summary>
        public int? MaximumFileSize { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the to email is editable.
        /// </summary>
        public bool? IsToEmailEditable { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether scan to email is enabled.
        /// </summary>
        public bool? ScanToEmailEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the From address configuration is enabled.
        /// </summary>
        public bool? FromAddressConfigurationEnabled { get; set; }
    }
}
