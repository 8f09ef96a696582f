using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Helpers;
using Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Implementation
{
    /// <summary>
    /// Filesystem implementation of <see cref="ITemporaryFileStorageService"/>.
    /// Each scan job gets its own subdirectory beneath
    /// <c>%TEMP%\TempScanFiles\{customerId}\{jobId}</c>.
    /// </summary>
    public class TemporaryFileStorageService : ITemporaryFileStorageService
    {
        private const string TempScanFilesRoot = "TempScanFiles";

        // AES-CTR encryption constants
        private const string EncryptedFileExtension = ".enc";
        /// <summary>
        /// Prefixed to the full path before hashing, which ties each nonce to one path.
        /// </summary>
        private const string NonceDerivationPrefix = "CTR_Nonce_";
        private const int AesKeyLength = 32;
        private const int AesNonceLength = 16;

        // AES-CTR encryption key, generated once per process (the WebDAV EncryptedDiskStore writes with it too)
        internal static readonly byte[] ProcessEncryptionKey = CreateEncryptionKey();

        // Buffer size for stream operations
        private const int BufferSize = 81920; // 80KB

        private readonly ILogProvider _logger;
        private readonly string _tempBasePath;

        // AES-CTR encryption key (nonces are derived per file)
        private readonly byte[] _encryptionKey;

        /// <summary>
        /// Initializes the service, using the per-process AES-CTR key and ensuring
        /// the temp storage root exists.
        /// </summary>
        public TemporaryFileStorageService(ILogProvider logger)
        {
            _logger = logger;
            _tempBasePath = Path.Combine(Path.GetTempPath(), TempScanFilesRoot);

            // Every instance shares the same static key. It is random per process, so .enc files
            // left by an earlier process cannot be decrypted after a restart.
            _encryptionKey = ProcessEncryptionKey;

            EnsureBaseTempDirectoryExists();
        }

        /// <summary>
        /// Create an encrypted write stream with AES-CTR encryption
        /// </summary>
        /// <param name="jobId">Unique job identifier</param>
        /// <param name="fileExtension">File extension (e.g., ".tif", ".pdf")</param>
        /// <param name="customerId">Customer identifier</param>
        /// <param name="assetId">Asset identifier</param>
        /// <returns>Tuple of (encrypted stream, task that returns the final .enc file path)</returns>
        public (Stream stream, Task<string> pathTask) CreateEncryptedWriteStreamAsync(
            string jobId,
            string fileExtension,
            Guid customerId,
            Guid assetId)
        {
            try
            {
                // Check disk space BEFORE creating file
                var freeSpaceBeforeMB = GetDiskSpace(_tempBasePath).FreeBytes / (1024.0 * 1024.0 * 1024.0);
                // The value is bytes / 1024^3, i.e. GB. For example, 5368709120 free bytes logs
                // 5.00.
                _logger.Runtime.LogVerbose(Vendor.Unknown,
                    $"[{nameof(TemporaryFileStorageService)}.{nameof(CreateEncryptedWriteStreamAsync)}] " +
                    $"Disk space before file creation: {freeSpaceBeforeMB:F2} GB free");

                // Use customer-specific directory structure
                var jobDir = GetJobDirectory(customerId, jobId);
                Directory.CreateDirectory(jobDir);

                // Generate file name: {ticks}_{assetId}.{ext}.{enc}
                long ticks = DateTime.UtcNow.Ticks;
                // For example, ticks 100, assetId A and ".pdf" give "100_A.pdf.enc". The nonce is
                // derived from this path, so the file must be read back under the same path.
                // FileMode.Create replaces a file of the same name.
                string fileName = $"{ticks}_{assetId}{fileExtension}{EncryptedFileExtension}";
                string filePath = Path.Combine(jobDir, fileName);

                _logger.Runtime.LogVerbose(Vendor.Unknown,
                    $"[{nameof(TemporaryFileStorageService)}.{nameof(CreateEncryptedWriteStreamAsync)}] " +
                    $"Creating encrypted write stream: {fileName}");

                // Create AES-CTR encrypted file stream with async I/O
                var baseStream = new FileStream(filePath,
                    FileMode.Create,
                    FileAccess.Write,
                    FileShare.None,
                    BufferSize,
                    true);

                // With leaveOpen false, disposing the AesCtrStream also closes the FileStream. The
                // file starts empty, so encryption begins at offset 0.
                var encryptedStream = new AesCtrStream(baseStream, _encryptionKey, GetFileNonce(filePath), leaveOpen: false);

                var tcs = new TaskCompletionSource<string>();

                // Wrap the encrypted stream with path-capturing stream
                var pathCapturingStream = new PathCompletionStream(encryptedStream, filePath, tcs, _logger);

                // The caller owns the returned stream and must dispose it. The path task is
                // completed through PathCompletionStream.
                return (pathCapturingStream, tcs.Task); // Return the tuple
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Unknown,
                    $"[{nameof(TemporaryFileStorageService)}.{nameof(CreateEncryptedWriteStreamAsync)}] Error: {ex.Message}",
                    ex);
                throw;
            }
        }

        /// <summary>
        /// Save a stream to encrypted temporary storage with AES-CTR encryption
        /// GENERIC METHOD - kept for compatibility, but streaming methods preferred
        /// </summary>
        /// <param name="stream">Source stream to save</param>
        /// <param name="jobId">Unique job identifier</param>
        /// <param name="fileExtension">File extension (e.g., ".tif", ".pdf")</param>
        /// <param name="customerId">Customer identifier</param>
        /// <param name="assetId">Asset identifier</param>
        /// <returns>Full path to the temporary file</returns>
        public async Task<string> SaveStreamAsync(Stream stream, string jobId, string fileExtension, Guid customerId, Guid assetId)
        {
            try
            {
                // Use customer-specific directory structure
                var jobDir = GetJobDirectory(customerId, jobId);
                Directory.CreateDirectory(jobDir);

                // Generate file name: {ticks}_{assetId}.{ext}.{enc}
                long ticks = DateTime.UtcNow.Ticks;
                string fileName = $"{ticks}_{assetId}{fileExtension}{EncryptedFileExtension}";
                string filePath = Path.Combine(jobDir, fileName);

                _logger.Runtime.LogVerbose(Vendor.Unknown,
                    $"[{nameof(TemporaryFileStorageService)}.{nameof(SaveStreamAsync)}] " +
                    $"Saving with AES-CTR: {fileName}");

                // Stream with encryption to disk
                long bytesWritten = 0;
                using (var fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None, BufferSize, true))
                using (var ctrStream = new AesCtrStream(fileStream, _encryptionKey, GetFileNonce(filePath), leaveOpen: false))
                {
                    byte[] buffer = new byte[BufferSize];
                    int bytesRead;

                    // Copies in 80KB chunks. An empty source still leaves a zero-byte .enc file
                    // and returns its path.
                    while ((bytesRead = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                    {
                        await ctrStream.WriteAsync(buffer, 0, bytesRead);
                        bytesWritten += bytesRead;
                    }

                    // Flushed explicitly before the using blocks dispose the streams.
                    await ctrStream.FlushAsync();
                }

                _logger.Runtime.LogVerbose(Vendor.Unknown,
                    $"[{nameof(TemporaryFileStorageService)}.{nameof(SaveStreamAsync)}] " +
                    $"Saved {bytesWritten} bytes: {filePath}");

                return filePath;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Unknown,
                    $"[{nameof(TemporaryFileStorageService)}.{nameof(SaveStreamAsync)}] Error: {ex.Message}",
                    ex);
                throw;
            }
        }

        /// <summary>
        /// Read a temporary file with AES-CTR decryption (returns seekable stream)
        /// </summary>
        /// <param name="filePath">Full path to the temporary file</param>
        /// <returns>Decrypting file stream (seekable)</returns>
        public Task<Stream> ReadFileAsync(string filePath)
        {
            try
            {
                // Checked up front, so a missing file raises a FileNotFoundException naming the
                // path.
                if (!File.Exists(filePath))
                {
                    throw new FileNotFoundException($"Temporary file not found: {filePath}");
                }

                var fileInfo = new FileInfo(filePath);

                _logger.Runtime.LogVerbose(Vendor.Unknown,
                    $"[{nameof(TemporaryFileStorageService)}.{nameof(ReadFileAsync)}] " +
                    $"Opening seekable AES-CTR stream: {filePath} ({fileInfo.Length} bytes)");

                // Create seekable AES-CTR decrypted stream
                var fileStream = new FileStream(
                    filePath,
                    FileMode.Open,
                    FileAccess.Read,
                    FileShare.Read,
                    BufferSize,
                    true);

                // The nonce comes from the path being read. That path must resolve to the same
                // full path used when writing, or the output is not the plaintext. The caller owns
                // and must dispose the stream.
                var seekableStream = new AesCtrStream(fileStream, _encryptionKey, GetFileNonce(filePath), leaveOpen: false);

                return Task.FromResult<Stream>(seekableStream);
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Unknown,
                    $"[{nameof(TemporaryFileStorageService)}.{nameof(ReadFileAsync)}] Error: {ex.Message}",
                    ex);
                throw;
            }
        }

        /// <summary>
        /// Read multiple files as streams WITHOUT loading into memory
        /// Streams are kept open for processing
        /// </summary>
        /// <param name="filePaths">List of encrypted file paths</param>
        /// <returns>List of open decrypted streams</returns>
        public async Task<List<Stream>> ReadFilesAsStreamsAsync(IEnumerable<string> filePaths)
        {
            var streams = new List<Stream>();

            try
            {
                foreach (var filePath in filePaths)
                {
                    var stream = await ReadFileAsync(filePath);
                    streams.Add(stream);
                }

                return streams;
            }
            catch
            {
                // Cleanup on error
                foreach (var stream in streams)
                {
                    // On any failure, the streams opened so far are disposed so no file handles
                    // stay open, and the exception is rethrown. On success the caller owns every
                    // stream, in input order.
                    try { stream?.Dispose(); } catch { }
                }
                throw;
            }
        }

        /// <summary>
        /// Clean up temporary files for a specific job
        /// </summary>
        public void CleanupJob(string jobId, Guid customerId)
        {
            try
            {
                // Disk space is logged before and after deletion, both in GB.
                Double freeSpaceAfterMB = GetDiskSpace(_tempBasePath).FreeBytes / (1024.0 * 1024.0 * 1024.0);

                _logger.Runtime.LogVerbose(Vendor.Unknown,
                    $"[{nameof(TemporaryFileStorageService)}.{nameof(CleanupJob)}] " +
                    $"Disk space after file creation: {freeSpaceAfterMB:F2} GB free");

                string jobDir = GetJobDirectory(customerId, jobId);

                if (Directory.Exists(jobDir))
                {
                    // A job directory that does not exist is not an error. Failures in this method
                    // are only logged, never rethrown.
                    Directory.Delete(jobDir, recursive: true);
                    _logger.Runtime.LogVerbose(Vendor.Unknown,
                        $"[{nameof(TemporaryFileStorageService)}.{nameof(CleanupJob)}] Cleaned up: {jobDir}");
                }

                freeSpaceAfterMB = GetDiskSpace(_tempBasePath).FreeBytes / (1024.0 * 1024.0 * 1024.0);
                _logger.Runtime.LogVerbose(Vendor.Unknown,
                    $"[{nameof(TemporaryFileStorageService)}.{nameof(CleanupJob)}] " +
                    $"Disk space after file removal: {freeSpaceAfterMB:F2} GB free");
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Unknown,
                    $"[{nameof(TemporaryFileStorageService)}.{nameof(CleanupJob)}] Error: {ex.Message}");
                // Don't throw - cleanup failures shouldn't break the workflow
            }
        }

        /// <summary>
        /// Clean up old temporary files (housekeeping)
        /// </summary>
        public void CleanupOldFiles(TimeSpan maxAge)
        {
            try
            {
                if (!Directory.Exists(_tempBasePath))
                {
                    return;
                }

                // The cutoff is compared with directory creation time in UTC. For example, a
                // maxAge of 1 hour at 12:00 removes job directories created before 11:00. A zero
                // maxAge removes every existing job directory.
                var cutoffDate = DateTime.UtcNow - maxAge;
                var customerDirectories = Directory.GetDirectories(_tempBasePath);

                foreach (var customerDir in customerDirectories)
                {
                    var jobDirectories = Directory.GetDirectories(customerDir);

                    foreach (var jobDir in jobDirectories)
                    {
                        var dirInfo = new DirectoryInfo(jobDir);

                        if (dirInfo.CreationTimeUtc < cutoffDate)
                        {
                            try
                            {
                                Directory.Delete(jobDir, recursive: true);
                                _logger.Runtime.LogVerbose(Vendor.Unknown,
                                    $"[{nameof(TemporaryFileStorageService)}.{nameof(CleanupOldFiles)}] Deleted old directory: {jobDir}");
                            }
                            catch (Exception ex)
                            {
                                // A job directory that fails to delete is logged and skipped, so
                                // the sweep continues.
                                _logger.Runtime.LogError(Vendor.Unknown,
                                    $"[{nameof(TemporaryFileStorageService)}.{nameof(CleanupOldFiles)}] Could not delete {jobDir}: {ex.Message}");
                            }
                        }
                    }

                    // Clean up empty customer directories
                    if (!Directory.EnumerateFileSystemEntries(customerDir).Any())
                    {
                        try
                        {
                            // The delete is non-recursive, so a customer directory is removed only
                            // if it is still empty at this moment.
                            Directory.Delete(customerDir);
                        }
                        catch (Exception ex)
                        {
                            _logger.Runtime.LogVerbose(Vendor.Unknown,
                                $"[{nameof(TemporaryFileStorageService)}.{nameof(CleanupOldFiles)}] Could not delete empty customer directory {customerDir}: {ex.Message}");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An error while listing directories ends the sweep but is not rethrown.
                _logger.Runtime.LogError(Vendor.Unknown,
                    $"[{nameof(TemporaryFileStorageService)}.{nameof(CleanupOldFiles)}] Error during cleanup: {ex.Message}");
            }
        }

        public async Task<long> GetFileSizeAsync(string tempFilePath)
        {
            try
            {
                if (!File.Exists(tempFilePath))
                {
                    throw new FileNotFoundException("Temporary file not found.", tempFilePath);
                }

                var fileInfo = new FileInfo(tempFilePath);

                // This is the on-disk .enc length. It equals the plaintext length because CTR adds
                // no padding.
                return await Task.FromResult(fileInfo.Length);
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Unknown,
                    $"[{nameof(TemporaryFileStorageService)}.{nameof(GetFileSizeAsync)}] Error: {ex.Message}");
                throw;
            }
        }

        #region Private Helper Methods

        /// <summary>
        /// Get the job directory path: {TEMP}\TempScanFiles\{customerId}\{jobId}
        /// </summary>
        private string GetJobDirectory(Guid customerId, string jobId)
        {
            // jobId is used verbatim as a path segment.
            return Path.Combine(_tempBasePath, customerId.ToString(), jobId);
        }

        /// <summary>
        /// Generate a random AES-256 key
        /// </summary>
        private static byte[] CreateEncryptionKey()
        {
            var key = new byte[AesKeyLength];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(key);
            }
            return key;
        }

        /// <summary>
        /// Derive the AES-CTR nonce for a specific file from its full path
        /// </summary>
        internal static byte[] GetFileNonce(string filePath)
        {
            // HMAC-SHA256 keyed with the process key, computed over the prefix plus the full path
            // and truncated to its first 16 bytes. The same path always gives the same nonce, and
            // relative and absolute forms of one path agree after GetFullPath.
            using (var hmac = new HMACSHA256(ProcessEncryptionKey))
            {
                var nonceBytes = Encoding.UTF8.GetBytes(NonceDerivationPrefix + Path.GetFullPath(filePath));
                return hmac.ComputeHash(nonceBytes).Take(AesNonceLength).ToArray();
            }
        }

        /// <summary>
        /// Ensure the base temp directory exists
        /// </summary>
        private void EnsureBaseTempDirectoryExists()
        {
            try
            {
                if (!Directory.Exists(_tempBasePath))
                {
                    // A failure to create the root is rethrown, so the constructor fails.
                    Directory.CreateDirectory(_tempBasePath);
                    _logger.Runtime.LogVerbose(Vendor.Unknown,
                        $"[{nameof(TemporaryFileStorageService)}] Created temp directory: {_tempBasePath}");
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Unknown,
                    $"[{nameof(TemporaryFileStorageService)}] Error creating temp directory: {ex.Message}", ex);
                throw;
            }
        }

        /// <summary>
        /// Returns free and total disk space in bytes for the drive containing
        /// <paramref name="path"/>. Useful for diagnostics in the file-storage workflow.
        /// </summary>
        public (long FreeBytes, long TotalBytes) GetDiskSpace(string path)
        {
            // AvailableFreeSpace takes per-user disk quotas into account, unlike TotalFreeSpace.
            var driveInfo = new DriveInfo(Path.GetPathRoot(path));

            return (driveInfo.AvailableFreeSpace, driveInfo.TotalSize);
        }
        #endregion
    }
}
