namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// Model Class for Base SMTP Request.
    /// </summary>
    public abstract record BaseSmtpRequest
    {
        /// <summary>
        /// Gets or sets the SMTP server address.
        /// </summary>
        public string? SmtpServer { get; set; }

        /// <summary>
        /// Gets or sets the SMTP server port.
        /// </summary>
        public int SmtpPort { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to enable SSL/TLS.
        /// </summary>
        public bool EnableSslTls { get; set; } = false;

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
        public int MaximumFileSize { get; set; }
    }
}
