/*
 * Turns an incoming multipart HTTP body for a scan into a scan configuration plus a list of
 * encrypted temporary file paths, returned together with a newly generated job id. The main path
 * hands the body to an encrypted multipart provider that writes parts as they are read, then
 * requires both metadata and at least one file. On any failure it asks the temp-file service to
 * delete that job's files and rethrows. A second path first buffers every part in memory, then
 * parses the metadata part and saves each scanned-file part through the temp-file service.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using Mps.Client.Mfp.Service.Commons.Constants;
using Mps.Client.Mfp.Service.Commons.Scan.Implementation;
using Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Helpers;
using Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Implementation
{
    /// <summary>
    /// Helper class for streaming multipart content directly to encrypted temporary storage
    /// Processes multipart inline without nesting for true streaming with downstream data protection
    /// </summary>
    public class MultipartScanFileStreamingHelper : IMultipartScanFileStreamingHelper
    {
        private readonly ILogProvider _logger;
        private readonly ITemporaryFileStorageService _tempFileService;

        /// <summary>
        /// Constructor
        /// </summary>
        public MultipartScanFileStreamingHelper(ILogProvider logger, ITemporaryFileStorageService tempFileService)
        {
            _logger = logger;
            _tempFileService = tempFileService;
        }

        /// <summary>
        /// Stream multipart content directly to encrypted storage with TRUE streaming
        /// Processes multipart inline for immediate encryption as data streams in
        /// </summary>
        public async Task<StreamingResult> StreamMultipartToEncryptedStorageAsync(
            HttpContent requestContent,
            Guid assetId,
            Guid customerId)
        {
            // A fresh id per call keeps each request's files apart; the same id is later passed to
            // CleanupJob, so it must not change within the call.
            string jobId = Guid.NewGuid().ToString();
            _logger.Runtime.LogVerbose(Vendor.Unknown, $"[MultipartScanFileStreamingHelper.StreamMultipartToEncryptedStorageAsync] Starting TRUE streaming with encryption. JobId: {jobId}");

            try
            {
                // Use EncryptedMultipartStreamProvider for inline streaming with encryption
                var streamProvider = new EncryptedMultipartStreamProvider(
                    _tempFileService,
                    _logger,
                    jobId,
                    customerId,
                    assetId,
                    ScanConstants.ScannedFilesMediaTypes);

                // Process multipart inline - true streaming as data arrives, encrypted on write
                await requestContent.ReadAsMultipartAsync(streamProvider);

                // Get results
                var scanConfig = streamProvider.ScanConfiguration;
                // Both results are read only after ReadAsMultipartAsync has completed, so they
                // reflect every part of the body.
                var encryptedFilePaths = streamProvider.EncryptedFilePaths;

                // Validate
                ValidateResults(scanConfig, encryptedFilePaths);

                _logger.Runtime.LogVerbose(Vendor.Unknown,
                    $"[MultipartScanFileStreamingHelper.StreamMultipartToEncryptedStorageAsync] " +
                    $"Successfully processed: {encryptedFilePaths.Count} file(s), " +
                    $"Metadata: {(scanConfig != null ? "Found" : "Not Found")}");

                return new StreamingResult
                {
                    ScanConfiguration = scanConfig,
                    EncryptedFilePaths = encryptedFilePaths,
                    JobId = jobId
                };
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Unknown, $"[MultipartScanFileStreamingHelper.StreamMultipartToEncryptedStorageAsync] Error: {ex.Message}", ex);

                // Cleanup on failure
                try
                {
                    // Uses the same job and customer ids the provider wrote under, so files
                    // already written for this request are removed before the error propagates.
                    _tempFileService.CleanupJob(jobId, customerId);
                }
                catch
                {
                    _logger.Runtime.LogError(Vendor.Unknown, $"[MultipartScanFileStreamingHelper.StreamMultipartToEncryptedStorageAsync] An exception occured while cleaning up job: {ex.Message}", ex);
                    // Ignore cleanup errors
                }

                // A bare rethrow keeps the original stack trace; callers never receive a partial
                // result.
                throw;
            }
        }

        /// <summary>
        /// LEGACY METHOD - Kept for reference/fallback
        /// Process multipart content from memory (already fully buffered by WebDav)
        /// This means no TRUE streaming - but liimitation is set by WebDav
        /// </summary>
        public async Task<StreamingResult> ProcessMultipartFromMemoryAsync(
            HttpContent requestContent,
            Guid assetId,
            Guid customerId)
        {
            string jobId = Guid.NewGuid().ToString();
            _logger.Runtime.LogVerbose(Vendor.Unknown, $"[MultipartScanFileStreamingHelper.ProcessMultipartFromMemoryAsync] Processing from memory buffer. JobId: {jobId}");

            try
            {
                // Read multipart content (from memory - already buffered by WebDav)
                var provider = new MultipartMemoryStreamProvider();
                // The whole body is read into memory-backed parts here, before any metadata is
                // parsed or any file is written.
                await requestContent.ReadAsMultipartAsync(provider);

                // Parse metadata
                ScanConfiguration scanConfiguration = await ParseMetadataFromMemory(provider);

                // Save file streams to temporary storage with encryption
                List<string> tempFilePaths = await SaveStreamsFromMemory(
                    provider,
                    jobId,
                    scanConfiguration,
                    customerId,
                    assetId);

                return new StreamingResult
                {
                    ScanConfiguration = scanConfiguration,
                    EncryptedFilePaths = tempFilePaths,
                    JobId = jobId
                };
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Unknown, $"[MultipartScanFileStreamingHelper.ProcessMultipartFromMemoryAsync] Error: {ex.Message}", ex);
                // Logs and rethrows without calling CleanupJob, so files saved before the error
                // stay in the job directory.
                throw;
            }
        }

        /// <summary>
        /// Parse metadata from memory-buffered multipart content
        /// </summary>
        private async Task<ScanConfiguration> ParseMetadataFromMemory(MultipartMemoryStreamProvider provider)
        {
            foreach (var content in provider.Contents)
            {
                // The header collection's text is JSON-serialized into a string, and the metadata
                // marker is searched for in that text.
                var headerString = JsonSerializer.Serialize(content.Headers.ToString());

                // A part counts as metadata only if its media type is in the scanned-file list and
                // its headers mention "MetadataFile"; the first such part wins.
                if (content.Headers.ContentType != null &&
                    ScanConstants.ScannedFilesMediaTypes.Contains(content.Headers.ContentType.MediaType) &&
                    headerString.Contains("MetadataFile"))
                {
                    var metadataJson = await content.ReadAsStringAsync();

                    return JsonSerializer.Deserialize<ScanConfiguration>(metadataJson,
                        new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
                }
            }

            // Null here means no part matched, and it is passed on to SaveStreamsFromMemory
            // unchanged.
            return null;
        }

        /// <summary>
        /// Save file streams from memory-buffered multipart content
        /// Uses efficient stream-to-stream copying (no MemoryStream buffering)
        /// </summary>
        private async Task<List<string>> SaveStreamsFromMemory(
            MultipartMemoryStreamProvider provider,
            string jobId,
            ScanConfiguration scanConfig,
            Guid customerId,
            Guid assetId)
        {
            var tempFilePaths = new List<string>();
            // Computed once, so every file in the job gets the same extension; a missing
            // ScanAttributes or FileType yields ".dat".
            var fileExtension = GetFileExtension(scanConfig.ScanAttributes?.FileType);

            foreach (var content in provider.Contents)
            {
                var headerString = JsonSerializer.Serialize(content.Headers.ToString());

                // The same media-type test as in ParseMetadataFromMemory but with the marker check
                // negated, so each part with an allowed media type is either metadata or a file,
                // never both; parts with no or another content type are skipped by both.
                if (content.Headers.ContentType != null &&
                    ScanConstants.ScannedFilesMediaTypes.Contains(content.Headers.ContentType.MediaType) &&
                    !headerString.Contains("MetadataFile"))
                {
                    // Get stream directly from content (no MemoryStream buffering needed)
                    using (var stream = await content.ReadAsStreamAsync())
                    {
                        // Save directly to encrypted storage
                        string tempFilePath = await _tempFileService.SaveStreamAsync(
                            stream,
                            jobId,
                            fileExtension,
                            customerId,
                            assetId);

                        // Paths are collected in part order, which is the order callers receive
                        // them.
                        tempFilePaths.Add(tempFilePath);
                    }
                }
            }

            // A body holding only metadata, or no part with an allowed media type, ends here with
            // an exception.
            if (!tempFilePaths.Any())
            {
                throw new InvalidOperationException("No scanned files found in multipart content");
            }

            return tempFilePaths;
        }

        /// <summary>
        /// Validate parsing results
        /// </summary>
        private void ValidateResults(ScanConfiguration scanConfiguration, List<string> tempFilePaths)
        {
            // Configuration is checked first, so a request lacking both metadata and files reports
            // the missing configuration.
            if (scanConfiguration == null)
            {
                throw new InvalidOperationException("No scan configuration found in multipart request");
            }

            if (!tempFilePaths.Any())
            {
                throw new InvalidOperationException("No scanned files found in multipart request");
            }
        }

        /// <summary>
        /// Get file extension based on file type
        /// </summary>
        private string GetFileExtension(string fileType)
        {
            // Null or empty file types fall back to ".dat".
            if (string.IsNullOrEmpty(fileType))
                return ".dat";

            // Matching is case-insensitive, and aliases map to one extension: "TIFF" becomes
            // "tiff" and then ".tif"; unknown types pass through lowercased, so "Docx" becomes
            // ".docx".
            return fileType.ToLowerInvariant() switch
            {
                "pdf" => ".pdf",
                "jpg" or "jpeg" => ".jpg",
                "tif" or "tiff" => ".tif",
                "png" => ".png",
                "bmp" => ".bmp",
                "gif" => ".gif",
                "xps" => ".xps",
                _ => $".{fileType.ToLowerInvariant()}"
            };
        }
    }
}
