/*
 * Record for updating scan to email settings, derived from BaseUpdateRequest, with every member
 * nullable.
 */
namespace Evritro.Mps.SecureReleaseSettingsService;

public record UpdateScanToEmailRequest : BaseUpdateRequest
{
    public string? SmtpServer { get; set; }
    public int? SmtpPort { get; set; }
    public bool? EnableSslTls { get; set; }
    public string? SmtpUsername { get; set; }
    public string? FromAddress { get; set; }
    /// <summary>
    /// This record takes SmtpPassword, while ScanToEmailSettings stores EncryptedSmtpPassword; this
    /// record does not convert one into the other.
    /// </summary>
    public string? SmtpPassword { get; set; }
    public int? MaximumFileSize { get; set; }
    public bool? IsToEmailEditable { get; set; }
    public bool? Office365EmailEnabled { get; set; }
    public bool? FromAddressConfigurationEnabled { get; set; }
}
