/*
 * Stored SMTP settings for scan to email; the only password member is the EncryptedSmtpPassword
 * string.
 */
namespace Evritro.Mps.SecureReleaseSettingsService;

public class ScanToEmailSettings
{
    public string? SmtpServer { get; set; }
    public int? SmtpPort { get; set; }
    public bool? EnableSslTls { get; set; }
    public string? SmtpUsername { get; set; }
    public string? FromAddress { get; set; }
    public string? EncryptedSmtpPassword { get; set; }
    public int? MaximumFileSize { get; set; }
    public bool? IsToEmailEditable { get; set; }
    /// <summary>
    /// Unlike most members here, these two flags are non-nullable, so an unset value reads as false
    /// rather than null.
    /// </summary>
    public bool ScanToEmailEnabled { get; set; }
    public bool Office365EmailEnabled { get; set; }
    public bool? FromAddressConfigurationEnabled { get; set; }
}
