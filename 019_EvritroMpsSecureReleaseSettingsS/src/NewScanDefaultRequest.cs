/*
 * Holds per-destination flags for forcing deletion after sending to email, OneDrive, SharePoint,
 * FTP or network, or device. Each flag is nullable, so it can stay unset.
 */
namespace Evritro.Mps.SecureReleaseSettingsService
{
    public partial record NewScanDefaultRequest
    {
        public bool? ForceDeleteAfterSendForEmail { get; set; }
        
        public bool? ForceDeleteAfterSendForOneDrive { get; set; }
        
        public bool? ForceDeleteAfterSendForSharePoint { get; set; }
        
        public bool? ForceDeleteAfterSendForFtpNetwork { get; set; }
        
        public bool? ForceDeleteAfterSendForDevice { get; set; }
    }
}
