/*
 * Scan-to-email settings for a new profile. It adds editable recipient, Office 365 and
 * sender-address options on top of the SMTP fields from BaseSmtpRequest.
 */
namespace Evritro.Mps.SecureReleaseSettingsService
{
    public record NewScanToEmailRequest : BaseSmtpRequest
    {
        public bool IsToEmailEditable { get; set; }
        
        public bool Office365EmailEnabled { get; set; }
        
        public string FromAddress { get; set; }
        
        public bool FromAddressConfigurationEnabled { get; set; }
    }
}
