namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// Model Class for Scan to Fax Request.
    /// </summary>
    public record NewScanToFaxRequest : BaseSmtpRequest
    {
        /// <summary>
        /// Gets or sets a value indicating whether to use the same settings as Scan to Email.
        /// </summary>
        public bool UseSameSettingsAsScanToEmail { get; set; }

        /// <summary>
        /// Gets or sets the email to fax gateway options.
        /// </summary>
        public EmailToFaxGatewayOptions? EmailToFaxGatewayOptions { get; set; }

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
