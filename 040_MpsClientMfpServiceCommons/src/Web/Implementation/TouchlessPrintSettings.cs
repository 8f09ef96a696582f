namespace Mps.Client.Mfp.Service.Commons.Web.Implementation
{
    /// <summary>
    /// Plain settings holder. The delay is in seconds, and no range is enforced here, so zero or
    /// negative values pass through.
    /// </summary>
    public class TouchlessPrintSettings
    {
        /// <summary>
        /// Gets or sets a value indicating whether touchless print is enabled or disabled.
        /// </summary>
        public bool TouchlessPrintEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the Delay in seconds. After expiry App will launch automatically.
        /// </summary>
        public int TouchlessPrintUIDelaySeconds { get; set; }

        /// <summary>
        /// Gets or sets opt out from Touchless print
        /// </summary>
        public bool TouchlessPrintUserOptOut { get; set; }
    }
}
