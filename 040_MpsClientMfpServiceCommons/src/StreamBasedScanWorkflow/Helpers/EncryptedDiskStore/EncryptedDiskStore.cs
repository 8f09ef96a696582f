using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Linq;
using NWebDav.Server.Http;
using NWebDav.Server.Stores;
using ElteLix.Mps.Client.Mfp;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Implementation;
using Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Interfaces;

namespace Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Helpers.EncryptedDiskStore
{
    using Constants = ElteLix.Mps.Client.Mfp.Constants;
    /// <summary>
    /// Implements a WebDAV store with transparent AES-256-CTR encryption backed by disk.
    /// Files are encrypted on write and decrypted on read using a stateful CTR stream.
    /// Avoids in-memory buffering of scan metadata and content data for performance and security microperations
    /// </summary>
    public class EncryptedDiskStore : IStore
    {
        // Metadata file extensions to exclude from encryption
        private static readonly HashSet<string> MetadataExtensions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            ".XST",       // Ricoh
            ".DAT",       // Brother
            ".kmcf",      // Konica
            ".end"        // Sharp
        };

        // File extension constants for file detection
        private const string EncryptedFileExtension = ".enc";

        // AES-256-CTR constants
        private const int BufferSize = 81920;

        private readonly string _basePath;
        private readonly ILogProvider _logger;
        private readonly ITemporaryFileStorageEnvironment _tempFileEnvironment;

        /// <summary>
        /// Initializes a new instance of the EncryptedDiskStore. Files are encrypted with the key and per-file nonce of
        /// <see cref="TemporaryFileStorageService"/>, which reads them back.
        /// </summary>
        /// <param name="basePath">The root disk path for mapped storage</param>
        /// <param name="logger">The logger</param>
        /// <param name="tempFileEnvironment">The temporary file environment</param>
        public EncryptedDiskStore(string basePath, ILogProvider logger, ITemporaryFileStorageEnvironment tempFileEnvironment)
        {
            _basePath = basePath ?? throw new ArgumentNullException(nameof(basePath));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _tempFileEnvironment = tempFileEnvironment;

            _logger.Runtime.LogVerbose(Constants.Vendor.Unknown, $"[{nameof(EncryptedDiskStore)}] Initialized with base path: {_basePath}");
        }

        /// <summary>
        /// Gets the store item for the specified URI.
        /// </summary>
        /// <param name="uri">The URI for the item.</param>
        /// <param name="httpContext">The HTTP context.</param>
        /// <returns>A task that returns the store item, or null if not found.</returns>
        public Task<IStoreItem> GetItemAsync(Uri uri, IHttpContext httpContext)
        {
            string localPath = GetLocalPath(uri);
            _logger.Runtime.LogVerbose(Constants.Vendor.Unknown, $"[{nameof(EncryptedDiskStore)}.{nameof(GetItemAsync)}] Requested Path: {localPath}");

            // Check if it's a directory
            if (Directory.Exists(localPath))
            {
                // Directories are checked first, so a folder takes precedence over a file of the
                // same name.
                return Task.FromResult<IStoreItem>(
                    new EncryptedDiskStoreCollection(this, new DirectoryInfo(localPath), _logger));
            }

            // Check if it's a metadata file (stored unencrypted)
            if (IsMetadataFile(localPath))
            {
                // Metadata files are looked up under their own name with no ".enc", so a
                // metadata-extension file that exists only as ".enc" is reported as not found.
                if (File.Exists(localPath))
                {
                    return Task.FromResult<IStoreItem>(
                        new EncryptedDiskStoreItem(this, new FileInfo(localPath), Path.GetFileName(localPath), _logger));
                }
            }
            else
            {
                // Check for encrypted file (with .enc extension)
                string encryptedPath = GetEncryptedFilePath(localPath);
                // Non-metadata requests resolve only to the name plus ".enc" on disk, while the
                // item reports the name without ".enc". A plain file with the requested name is
                // never returned.
                if (File.Exists(encryptedPath))
                {
                    return Task.FromResult<IStoreItem>(
                        new EncryptedDiskStoreItem(this, new FileInfo(encryptedPath), GetOriginalFileName(encryptedPath), _logger));
                }
            }

            // Null tells the WebDAV server the item does not exist.
            return Task.FromResult<IStoreItem>(null);
        }

        /// <summary>
        /// Gets a store collection for the specified URI.
        /// </summary>
        /// <param name="uri">The URI for the collection.</param>
        /// <param name="httpContext">The HTTP context.</param>
        /// <returns>A task that returns the store collection, or null if not found.</returns>
        public Task<IStoreCollection> GetCollectionAsync(Uri uri, IHttpContext httpContext)
        {
            string localPath = GetLocalPath(uri);
            if (Directory.Exists(localPath))
            {
                return Task.FromResult<IStoreCollection>(
                    new EncryptedDiskStoreCollection(this, new DirectoryInfo(localPath), _logger));
            }

            // Null is also returned when the path names a file rather than a directory.
            return Task.FromResult<IStoreCollection>(null);
        }

        /// <summary>
        /// Gets the encrypted file path from an original file path.
        /// </summary>
        /// <param name="originalPath">The original file path without extension.</param>
        /// <returns>The file path with .enc extension appended.</returns>
        public string GetEncryptedFilePath(string originalPath)
        {
            // Appends unconditionally: "scan.pdf" becomes "scan.pdf.enc", and a path already
            // ending in ".enc" gets a second suffix.
            return originalPath + EncryptedFileExtension;
        }

        /// <summary>
        /// Gets the original file path from an encrypted file path.
        /// Strips the .enc extension.
        /// </summary>
        /// <param name="encryptedPath">The encrypted file path.</param>
        /// <returns>The original path without the .enc extension.</returns>
        public string GetOriginalFileName(string encryptedPath)
        {
            if (IsEncryptedFile(encryptedPath))
            {
                // Strips exactly the four characters of ".enc" and keeps only the file name:
                // "dir/scan.pdf.ENC" gives "scan.pdf", since the check ignores case.
                return Path.GetFileName(encryptedPath.Substring(0, encryptedPath.Length - EncryptedFileExtension.Length));
            }
            return Path.GetFileName(encryptedPath);
        }

        /// <summary>
        /// Checks if the path is an encrypted file (has .enc extension).
        /// </summary>
        /// <param name="path">The file path to check.</param>
        /// <returns>True if the path ends with .enc, false otherwise.</returns>
        public bool IsEncryptedFile(string path)
        {
            return path.EndsWith(EncryptedFileExtension, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Checks if the path is a metadata file (unencrypted).
        /// Metadata extensions are stored unencrypted for scanner compatibility.
        /// </summary>
        /// <param name="path">The file path to check.</param>
        /// <returns>True if the file has a metadata extension, false otherwise.</returns>
        public bool IsMetadataFile(string path)
        {
            string extension = Path.GetExtension(path);
            // Only the last extension counts, compared ignoring case. "x.xst" matches, "x.XST.enc"
            // yields ".enc" and does not, and a name with no extension yields "", which is never
            // in the set.
            return MetadataExtensions.Contains(extension);
        }

        /// <summary>
        /// Creates a write stream for an encrypted file write operation with AES-256-CTR encryption.
        /// Metadata files (.XST, .DAT, .kmcf, .end) are stored unencrypted for scanner compatibility.
        /// </summary>
        /// <param name="filePath">The target file path for the write operation.</param>
        /// <param name="append">Whether to append to an existing metadata file.</param>
        /// <returns>A write stream with CTR encryption applied (for scan files only).</returns>
        public Stream CreateEncryptedWriteStream(string filePath, bool append = false)
        {
            // Check if this is a metadata file (stored unencrypted for scanner compatibility)
            if (IsMetadataFile(filePath))
            {
                _logger.Runtime.LogVerbose(Constants.Vendor.Unknown, $"[{nameof(EncryptedDiskStore)}.{nameof(CreateEncryptedWriteStream)}] Metadata file detected, writing without encryption: {filePath}");
                EnsureDirectoryExists(filePath);

                // Return plain file stream without encryption
                FileMode plainMode = append && File.Exists(filePath) ? FileMode.Append : FileMode.Create;
                // Plain metadata is appended only when the caller asks for it and the file exists;
                // otherwise it is created or truncated. FileShare.None blocks any other open of
                // this path until the stream is disposed.
                return new FileStream(filePath, plainMode, FileAccess.Write, FileShare.None, BufferSize, useAsync: true);
            }

            // Use encrypted path for scan files
            string encryptedPath = GetEncryptedFilePath(filePath);

            // Ensure parent directory exists
            EnsureDirectoryExists(encryptedPath);

            // Determine file mode: append if file exists with content
            bool fileExists = File.Exists(encryptedPath);
            // Append only when the encrypted file already has bytes. A zero-length leftover goes
            // through FileMode.Create, so the stream starts from an empty file. The nonce comes
            // from the encrypted path, so appended data is encrypted under the same key and nonce
            // as the existing content.
            bool shouldAppend = fileExists && new FileInfo(encryptedPath).Length > 0;
            FileMode mode = shouldAppend ? FileMode.Append : FileMode.Create;

            _logger.Runtime.LogVerbose(Constants.Vendor.Unknown, $"[{nameof(EncryptedDiskStore)}.{nameof(CreateEncryptedWriteStream)}] Scan file detected, writing ENCRYPTED: {encryptedPath}, " +
                $"Mode: {mode}, FileExists: {fileExists}, ShouldAppend: {shouldAppend}");

            // Create the underlying file stream
            FileStream rawStream = new FileStream(
                encryptedPath,
                mode,
                FileAccess.Write,
                FileShare.None,
                BufferSize,
                useAsync: true);

            // Wrap with AES-256-CTR encryption (for scan file data only), keyed as TemporaryFileStorageService reads it
            return new AesCtrStream(rawStream, TemporaryFileStorageService.ProcessEncryptionKey, TemporaryFileStorageService.GetFileNonce(encryptedPath), leaveOpen: false);
        }

        /// <summary>
        /// Converts a URI to a local disk path.
        /// </summary>
        /// <param name="uri">The URI to convert.</param>
        /// <returns>The local file path.</returns>
        private string GetLocalPath(Uri uri)
        {
            string localPath = Uri.UnescapeDataString(uri.LocalPath);
            if (localPath.StartsWith("/"))
                localPath = localPath.Substring(1);

            // The leading slash was stripped above because Path.Combine drops the base path when
            // its second argument is rooted. For example, "/jobs/a%20b.pdf" becomes basePath +
            // "jobs" + separator + "a b.pdf".
            return Path.Combine(_basePath, localPath.Replace('/', Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// Ensures that the directory for the given file path exists.
        /// </summary>
        /// <param name="filePath">The file path whose directory should be ensured.</param>
        private void EnsureDirectoryExists(string filePath)
        {
            string directory = Path.GetDirectoryName(filePath);
            // GetDirectoryName returns null or empty for a root or a bare file name, and nothing
            // is created then. CreateDirectory builds every missing level at once.
            if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
                _logger.Runtime.LogVerbose(Constants.Vendor.Unknown, $"[{nameof(EncryptedDiskStore)}] Created directory: {directory}");
            }
        }
    }
}
