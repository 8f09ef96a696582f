namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// Request to update MFP 2.4 Card Decode Configs
    /// </summary>
    public class UpdateMfp24CardDecodeConfigsRequest
    {
        /// <summary>
        /// The list of Mfp24CardDecodeConfig configurations
        /// </summary>
        public Mfp24CardDecodeConfig[]? Items { get; set; }
    }
}
