namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// Model Class for IMFP Deployment Settings.
    /// </summary>
    public class IMFPDeploymentSettings
    {
        /// <summary>
        /// Gets or sets the card reader supported configuration.
        /// </summary>
        public CardReaderSupported? CardReaderSupported { get; set; }

        /// <summary>
        /// Gets or sets the home screen button configuration.
        /// </summary>
        public HomeScreenButton? HomeScreenButton { get; set; }

        /// <summary>
        /// Gets or sets the local device service host name.
        /// </summary>
        public string? LocalDeviceServiceHostName { get; set; }
    }
}
