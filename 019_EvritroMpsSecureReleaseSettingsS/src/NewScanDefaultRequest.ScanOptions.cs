namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// Model Class for Scan Default Request.
    /// </summary>
    public partial record NewScanDefaultRequest
    {
        /// <summary>
        /// Gets or sets the color mode for scanning.
        /// </summary>
        public ScanColorMode ColorMode { get; set; }

        /// <summary>
        /// Gets or sets the quality setting for scanning.
        /// </summary>
        public ScanQuality Quality { get; set; }

        /// <summary>
        /// Gets or sets the orientation for scanning.
        /// </summary>
        public ScanOrientation Orientation { get; set; }

        /// <summary>
        /// Gets or sets the paper size for scanning.
        /// </summary>
        public string? PaperSize { get; set; }

        /// <summary>
        /// Gets or sets the file type for scanned output.
        /// </summary>
        public string? FileType { get; set; }

        /// <summary>
        /// Gets or sets the sides setting for scanning.
        /// </summary>
        public ScanSides ScanSides { get; set; }
    }
}
