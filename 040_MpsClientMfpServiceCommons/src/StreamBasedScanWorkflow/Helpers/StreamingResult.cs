using System.Collections.Generic;
using Mps.Client.Mfp.Service.Commons.Scan.Implementation;

namespace Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Helpers
{
    /// <summary>
    /// Contains the result of streaming multipart content (Brother native format).
    /// </summary>
    public class StreamingResult
    {
        /// <summary>
        /// Gets or sets the parsed scan configuration.
        /// </summary>
        public ScanConfiguration ScanConfiguration { get; set; }

        /// <summary>
        /// Gets or sets the list of encrypted file paths.
        /// </summary>
        public List<string> EncryptedFilePaths { get; set; }

        /// <summary>
        /// Gets or sets the job identifier associated with temp files.
        /// </summary>
        public string JobId { get; set; }
    }
}
