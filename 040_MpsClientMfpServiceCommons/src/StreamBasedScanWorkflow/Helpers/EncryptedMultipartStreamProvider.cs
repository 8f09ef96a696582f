using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Mps.Client.Mfp.Service.Commons.Scan.Implementation;
using Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Helpers.EncryptedDiskStore;
using Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Interfaces;
using ElteLix.Mps.Client.Mfp;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Helpers
{
    using Constants = ElteLix.Mps.Client.Mfp.Constants;
    /// <summary>
    /// Custom multipart provider that encrypts scanned files directly to disk with the temporary
    /// file storage service.
    /// </summary>
    /// <remarks>
    /// Handles both requests with and without an attached json metadata file.
    /// </remarks>
    public class EncryptedMultipartStreamProvider : MultipartStreamProvider
    {
        private readonly ITemporaryFileStorageService _tempFileService;
        private readonly ILogProvider _logger;
        private readonly string _jobId;
        private readonly Guid _customerId;
        private readonly Guid _assetId;
        private readonly List<string> _scannedFilesMediaTypes;
        private MetadataCapturingStream _metadataStream;

        /// <summary>
        /// Gets the parsed scan configuration from the json metadata file.
        /// </summary>
        public ScanConfiguration ScanConfiguration { get; private set; }

        /// <summary>
        /// Gets the list of encrypted file paths written to disk.
        /// </summary>
        public List<string> EncryptedFilePaths { get; }

        /// <summary>
        /// Gets the metadata part count for diagnostics.
        /// </summary>
        public int MetadataPartCount { get; private set; }

        /// <summary>
        /// Gets the file part count for diagnostics.
        /// </summary>
        public int FilePartCount { get; private set; }

        /// <summary>
        /// Initializes a new instance of the EncryptedMultipartStreamProvider class.
        /// </summary>
        /// <param name="tempFileService">The temporary file service.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="jobId">The job identifier.</param>
        /// <param name="customerId">The customer identifier.</param>
        /// <param name="assetId">The asset identifier.</param>
        /// <param name="scannedFilesMediaTypes">The media types for scanned files.</param>
        public EncryptedMultipartStreamProvider(
            ITemporaryFileStorageService tempFileService,
            ILogProvider logger,
            string jobId,
            Guid customerId,
            Guid assetId,
            List<string> scannedFilesMediaTypes)
        {
            _tempFileService = tempFileService;
            _logger = logger;
            _jobId = jobId;
            _customerId = customerId;
            _assetId = assetId;
            _scannedFilesMediaTypes = scannedFilesMediaTypes;
            // The provider never adds to this list itself; it is handed to each
            // FileCapturingStream, which fills it.
            EncryptedFilePaths = new List<string>();
            MetadataPartCount = 0;
            FilePartCount = 0;
        }

        /// <summary>
        /// Returns a stream for each multipart section.
        /// </summary>
        /// <param name="parent">The parent HTTP content.</param>
        /// <param name="headers">The content headers.</param>
        /// <returns>A stream for writing the section content.</returns>
        public override Stream GetStream(HttpContent parent, HttpContentHeaders headers)
        {
            // Every header read goes through GetSafeHeaderValue, so any failure yields null. The
            // name, file name and header text fall back to empty strings, but contentType may stay
            // null, and IsMetadataPart treats that as metadata. Lowercasing here matters for the
            // media-type substring match.
            string contentType = GetSafeHeaderValue(() => headers?.ContentType?.MediaType?.ToLowerInvariant());
            string fileName = GetSafeHeaderValue(() => headers?.ContentDisposition?.FileName?.Trim('"')) ?? string.Empty;
            string contentDispositionName = GetSafeHeaderValue(() => headers?.ContentDisposition?.Name?.Trim('"')) ?? string.Empty;
            string headersString = GetSafeHeaderValue(() => headers?.ToString()) ?? string.Empty;

            // CRASH-FIX: ContentLength is unreliable - the part stream may already be disposed
            // by the time we access headers. Wrap in try/catch to handle gracefully.
            long? contentLength = null;
            try
            {
                contentLength = headers?.ContentLength;
            }
            catch (ObjectDisposedException)
            {
                // Part stream was disposed, ignore and proceed with other detection methods
            }

            // Try to determine if this is the metadata file (DAT/XST) based on content dispositionHeaders json and content type
            if (IsMetadataPart(contentType, contentDispositionName, headersString))
            {
                MetadataPartCount++;
                // Each metadata part replaces the previous capture, so only the last one is parsed
                // in post-processing, while MetadataPartCount counts them all.
                _metadataStream = new MetadataCapturingStream(_logger);
                return _metadataStream;
            }
            else
            {
                //+ File Part (Processing):
                // - Brother/Ricoh: json metadata and file(s) are in same multipart request
                // - HP: No MetadataFile marker in headers -> actual scan file
                FilePartCount++;

                // Determine file extension from content disposition or default
                string extension = GetFileExtension(fileName, contentType);

                // Create encrypted write stream
                (Stream encryptedStream, Task<string> pathTask) = _tempFileService.CreateEncryptedWriteStreamAsync(_jobId, extension, _customerId, _assetId);

                // Return capturing stream that tracks the file path
                return new FileCapturingStream(encryptedStream, pathTask, EncryptedFilePaths, _logger);
            }
        }

        /// <summary>
        /// Executes post-processing after all parts have been read.
        /// </summary>
        public override async Task ExecutePostProcessingAsync()
        {
            _logger.Runtime.LogVerbose(Constants.Vendor.Unknown, $"[{nameof(EncryptedMultipartStreamProvider)}.{nameof(ExecutePostProcessingAsync)}] Called.");

            // Parse scan configuration from metadata stream.
            if (_metadataStream != null)
            {
                try
                {
                    // Parse failures are logged and swallowed, and the return value is ignored.
                    // Callers must expect ScanConfiguration to be null after post-processing.
                    TryParseScanConfiguration(_metadataStream);
                }
                catch (Exception ex)
                {
                    _logger.Runtime.LogError(Constants.Vendor.Unknown, $"[{nameof(EncryptedMultipartStreamProvider)}.{nameof(ExecutePostProcessingAsync)}] Error: {ex.Message}", ex);
                }
            }
            else
            {
                // With no metadata part, ScanConfiguration stays null while the file parts are
                // still kept.
                _logger.Runtime.LogError(Constants.Vendor.Unknown, $"[{nameof(EncryptedMultipartStreamProvider)}.{nameof(ExecutePostProcessingAsync)}] No metadata stream was captured");
            }

            // The base post-processing runs after parsing, whether or not parsing succeeded.
            await base.ExecutePostProcessingAsync();
        }

        /// <summary>
        /// Attempts to parse the scan configuration from the metadata stream
        /// </summary>
        /// <param name="metadataStream">The captured metadata stream</param>
        /// <returns>True if parsing succeeded, false otherwise</returns>
        private bool TryParseScanConfiguration(MetadataCapturingStream metadataStream)
        {
            // Check if stream is empty
            if (metadataStream.Length == 0)
            {
                // An empty capture leaves ScanConfiguration unchanged.
                _logger.Runtime.LogError(Constants.Vendor.Unknown, $"[{nameof(EncryptedMultipartStreamProvider)}.{nameof(TryParseScanConfiguration)}] Metadata stream is empty");
                return false;
            }

            // Reset position to start
            metadataStream.Position = 0;
            // Read all bytes from the metadata stream
            string jsonContent = Encoding.UTF8.GetString(metadataStream.ToArray());

            // Validate it looks like JSON
            if (!LooksLikeJson(jsonContent))
            {
                _logger.Runtime.LogError(Constants.Vendor.Unknown, $"[{nameof(EncryptedMultipartStreamProvider)}.{nameof(TryParseScanConfiguration)}] Content does not look like JSON");
                return false;
            }

            try
            {
                // Property names match ignoring case. Only JsonException is caught here; any other
                // exception reaches the catch in ExecutePostProcessingAsync.
                ScanConfiguration = System.Text.Json.JsonSerializer.Deserialize<ScanConfiguration>(
                    jsonContent,
                    new System.Text.Json.JsonSerializerOptions { PropertyNameCaseInsensitive = true });

                _logger.Runtime.LogVerbose(Constants.Vendor.Unknown, $"[{nameof(EncryptedMultipartStreamProvider)}.{nameof(TryParseScanConfiguration)}] Successfully parsed ScanConfiguration");
                return true;
            }
            catch (System.Text.Json.JsonException ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Unknown, $"[{nameof(EncryptedMultipartStreamProvider)}.{nameof(TryParseScanConfiguration)}] JSON parse error: {ex.Message}.");
                return false;
            }
        }

        /// <summary>
        /// Safely accesses a header value, returning null if the stream has been disposed.
        /// CRASH-FIX: Some headers trigger stream access which may fail if the stream is already disposed.
        /// </summary>
        private string GetSafeHeaderValue(Func<string> accessor)
        {
            try
            {
                // The bare catch turns every exception into null, not only
                // ObjectDisposedException.
                return accessor();
            }
            catch
            {
                // Stream may be disposed, return null
                return null;
            }
        }

        /// <summary>
        /// Checks if the content looks like JSON (Ricoh json is escaped but brother is fine... )
        /// </summary>
        private bool LooksLikeJson(string content)
        {
            if (string.IsNullOrWhiteSpace(content))
            {
                return false;
            }

            content = content.TrimStart(); // Remove leading whitespace including newlines

            // An object must start with "{" and contain a quote somewhere, so "{}" is rejected
            // while "{\"a\":1}" passes. Any text starting with "[" passes, but deserializing an
            // array into ScanConfiguration then throws JsonException and returns false.
            return (content.StartsWith("{") && content.Contains("\"")) ||
                   content.StartsWith("[");
        }

        /// <summary>
        /// Determines if a part is the metadata part based on content disposition name, content type and headers.
        ///
        /// A part named 'json' is metadata, a part named 'byteArray' is a file.
        /// If the content type is a scan media type AND the headers have MetadataFile, then it's the metadata part. Else, it must be the file part.
        /// </summary>
        /// <param name="contentType">The content type of the part</param>
        /// <param name="contentDispositionName">The name of the part</param>
        /// <param name="headersString">The headers of the part as text</param>
        /// <returns>True if this is the metadata part</returns>
        private bool IsMetadataPart(string contentType, string contentDispositionName, string headersString)
        {
            // Ricoh has a json part spoofed to match other scanners
            if (string.Equals(contentDispositionName, "json", StringComparison.OrdinalIgnoreCase))
            {
                // The part name is tested before the content type, so a part named json is
                // metadata whatever its content type. Quotes around the name were trimmed in
                // GetStream.
                _logger.Runtime.LogVerbose(Constants.Vendor.Unknown, $"[{nameof(EncryptedMultipartStreamProvider)}.{nameof(IsMetadataPart)}] TRUE - Ricoh json metadata part");
                return true;
            }

            // Ricoh byteArray data is actually the encrypted scanned file, not metadata
            if (string.Equals(contentDispositionName, "byteArray", StringComparison.OrdinalIgnoreCase))
            {
                _logger.Runtime.LogVerbose(Constants.Vendor.Unknown, $"[{nameof(EncryptedMultipartStreamProvider)}.{nameof(IsMetadataPart)}] FALSE - Ricoh byteArray file part");
                return false;
            }

            // If no Content Type header, assume metadata (HP Metadata format)
            if (string.IsNullOrEmpty(contentType))
            {
                // A file part sent without a Content-Type header is captured as metadata, not
                // written to encrypted storage.
                _logger.Runtime.LogVerbose(Constants.Vendor.Unknown, $"[{nameof(EncryptedMultipartStreamProvider)}.{nameof(IsMetadataPart)}] True - No content type");
                return true;
            }

            // Check if the file has a scanner media type
            bool hasScanMediaType = _scannedFilesMediaTypes.Any(st => contentType.Contains(st));
            // The configured media types are matched as ordinal substrings of the lowercased
            // content type. Entries must therefore be lowercase, and "image/tiff" also matches
            // "image/tiff-fx".
            if (!hasScanMediaType)
            {
                _logger.Runtime.LogVerbose(Constants.Vendor.Unknown, $"[{nameof(EncryptedMultipartStreamProvider)}.{nameof(IsMetadataPart)}] True - Not a scan media type: {contentType}");
                return true;
            }

            //   Scanned files HAVE a scan content type: base but ARE missing the special "MetadataFile" header
            // if the file has a media type listed as expected for scan file & 'MetadataFile' is present in the headers, then it's a json metadata file
            if (headersString.IndexOf("MetadataFile", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                // The marker is searched anywhere in the full header text, ignoring case. A header
                // name, a header value or a file name containing "MetadataFile" all qualify.
                _logger.Runtime.LogVerbose(Constants.Vendor.Unknown, $"[{nameof(EncryptedMultipartStreamProvider)}.{nameof(IsMetadataPart)}] TRUE - Has scan media type AND MetadataFile marker");
                return true;
            }

            // Has scan media type but no MetadataFile marker - this is an actual scanned file
            _logger.Runtime.LogVerbose(Constants.Vendor.Unknown, $"[{nameof(EncryptedMultipartStreamProvider)}.{nameof(IsMetadataPart)}] FALSE - Has scan media type but NO MetadataFile marker (this is an actual file)");
            return false;
        }

        /// <summary>
        /// Gets the file extension from fileName or content type.
        /// </summary>
        private string GetFileExtension(string fileName, string contentType)
        {
            // Try to get from filename first
            if (!string.IsNullOrEmpty(fileName))
            {
                try
                {
                    // The extension keeps its dot and case: "scan.PDF" gives ".PDF". Any exception
                    // here is logged and falls through to the content-type mapping.
                    string ext = Path.GetExtension(fileName);
                    if (!string.IsNullOrEmpty(ext))
                        return ext;
                }
                catch (Exception ex)
                {
                    _logger.Runtime.LogError(Constants.Vendor.Unknown, $"{nameof(EncryptedMultipartStreamProvider)}.{nameof(GetFileExtension)}] Error: {ex.Message}", ex);
                }
            }

            // Fall back to content type mapping
            if (!string.IsNullOrEmpty(contentType))
            {
                // Parameters are dropped before mapping: "application/pdf; charset=x" maps to
                // ".pdf", and unknown types map to ".dat".
                string baseContentType = contentType.Split(';')[0].Trim().ToLowerInvariant();
                return baseContentType switch
                {
                    "application/pdf" => ".pdf",
                    "image/jpeg" => ".jpg",
                    "image/tiff" => ".tif",
                    "image/png" => ".png",
                    "image/bmp" => ".bmp",
                    "image/gif" => ".gif",
                    "application/vnd.ms-xpsdocument" => ".xps",
                    _ => ".dat" // Generic fallback
                };
            }

            // Reached only when there is neither a file-name extension nor a content type.
            return ".dat"; // Final fallback
        }
    }
}
