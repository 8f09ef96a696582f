namespace Mps.Client.Mfp.Xerox.Auth.WebApi.Implementation
{
    /// <summary>
    /// Represents cache item value.
    /// </summary>
    public class ScanCacheItemValue
    {
        /// <summary>
        /// Gets or sets the file name.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Gets or sets the file path.
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// Gets or sets the retry count for processing the file.
        /// </summary>
        public int RetryCount { get; set; }
    }
}
