/*
 * Lets a WebDAV server write an incoming file to disk through the owning EncryptedDiskStore's
 * encrypting write stream. The server reads the item's name and file properties through a static
 * property table. On upload, the item chooses a target path, copies the request body in fixed-size
 * chunks into the encrypting stream, then refreshes its cached file metadata. Reading the content
 * back and copying the item are not supported.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using NWebDav.Server;
using NWebDav.Server.Http;
using NWebDav.Server.Locking;
using NWebDav.Server.Props;
using NWebDav.Server.Stores;
using ElteLix.Mps.Client.Mfp;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Helpers.EncryptedDiskStore
{
    using Constants = ElteLix.Mps.Client.Mfp.Constants;
    public class EncryptedDiskStoreItem : IStoreItem
    {
        /// <summary>
        /// 81920 bytes matches Stream.CopyTo's default buffer size and stays under the 85,000-byte
        /// large object heap threshold, so each buffer is a normal heap allocation.
        /// </summary>
        private const int BufferSize = 81920; // 80KB buffer for efficient streaming
        private readonly EncryptedDiskStore _store;
        private readonly FileInfo _fileInfo;
        private readonly string _displayName;
        private readonly ILogProvider _logger;

        public EncryptedDiskStoreItem(EncryptedDiskStore store, FileInfo fileInfo, string displayName, ILogProvider logger)
        {
            _store = store;
            _fileInfo = fileInfo;
            _displayName = displayName;
            _logger = logger;
        }

        public string Name => _displayName;
        public string UniqueKey => _fileInfo.FullName;
        /// <summary>
        /// Returning null means this item supplies no locking manager of its own.
        /// </summary>
        public NWebDav.Server.Locking.ILockingManager LockingManager => null;

        /// <summary>
        /// Shared by all items. The resource-type getter returns null, which WebDAV treats as a
        /// plain file rather than a collection. Creation and last-modified setters write straight
        /// through to the file system and always report Ok.
        /// </summary>
        public static PropertyManager<EncryptedDiskStoreItem> DefaultPropertyManager { get; } = new PropertyManager<EncryptedDiskStoreItem>(new DavProperty<EncryptedDiskStoreItem>[]
        {
            new DavCreationDate<EncryptedDiskStoreItem>
            {
                Getter = (context, item) => item._fileInfo.CreationTimeUtc,
                Setter = (context, item, value) => { item._fileInfo.CreationTimeUtc = value; return DavStatusCode.Ok; }
            },
            new DavDisplayName<EncryptedDiskStoreItem>
            {
                Getter = (context, item) => item._displayName
            },
            new DavGetContentLength<EncryptedDiskStoreItem>
            {
                Getter = (context, item) =>
                {
                    // FileInfo caches its values, so Refresh is needed to report the current size
                    // after a write.
                    item._fileInfo.Refresh();
                    return item._fileInfo.Length;
                }
            },
            new DavGetContentType<EncryptedDiskStoreItem>
            {
                Getter = (context, item) => GetMimeType(Path.GetExtension(item._displayName))
            },
            new DavGetLastModified<EncryptedDiskStoreItem>
            {
                Getter = (context, item) => item._fileInfo.LastWriteTimeUtc,
                Setter = (context, item, value) => { item._fileInfo.LastWriteTimeUtc = value; return DavStatusCode.Ok; }
            },
            new DavGetResourceType<EncryptedDiskStoreItem>
            {
                Getter = (context, item) => null
            },
            new DavLockDiscoveryDefault<EncryptedDiskStoreItem>(),
            new DavSupportedLockDefault<EncryptedDiskStoreItem>()
        });

        public IPropertyManager PropertyManager => DefaultPropertyManager;

        /// <summary>
        /// Returns 400 for a null body, 500 for any exception during writing, and 200 after the
        /// full stream has been written and flushed.
        /// </summary>
        public async Task<DavStatusCode> UploadFromStreamAsync(IHttpContext httpContext, Stream inputStream)
        {
            _logger.Runtime.LogVerbose(Constants.Vendor.Nothing, $"[EncryptedDiskStoreItem.UploadFromStreamAsync] Writing: {_displayName}");
            
            if (inputStream == null)
            {
                _logger.Runtime.LogError(Constants.Vendor.Nothing, "[EncryptedDiskStoreItem.UploadFromStreamAsync] Input stream is null");
                return DavStatusCode.BadRequest;
            }
            
            try
            {
                // When the store reports the path as encrypted, the last four characters are
                // dropped. The encrypting stream is then created on the path without that suffix;
                // otherwise the path is used as is.
                var targetPath = _store.IsEncryptedFile(_fileInfo.FullName) 
                    ? _fileInfo.FullName.Substring(0, _fileInfo.FullName.Length - 4)
                    : _fileInfo.FullName;
                
                _logger.Runtime.LogVerbose(Constants.Vendor.Nothing, $"[EncryptedDiskStoreItem.UploadFromStreamAsync] Target path: {targetPath}");
                
                // The using block disposes the encrypting stream before the file metadata is
                // refreshed, so the refresh sees the closed file.
                using (var encryptedStream = _store.CreateEncryptedWriteStream(targetPath, false))
                {
                    var buffer = new byte[BufferSize];
                    int bytesRead;
                    long totalBytes = 0;
                    
                    // Reads until ReadAsync returns 0, meaning end of stream; an empty body just
                    // produces an empty write. ConfigureAwait(false) avoids resuming on a captured
                    // synchronisation context.
                    while ((bytesRead = await inputStream.ReadAsync(buffer, 0, buffer.Length).ConfigureAwait(false)) > 0)
                    {
                        await encryptedStream.WriteAsync(buffer, 0, bytesRead).ConfigureAwait(false);
                        totalBytes += bytesRead;
                    }
                    
                    // Flushes explicitly so buffered data is pushed out before the logged byte
                    // count declares success.
                    await encryptedStream.FlushAsync().ConfigureAwait(false);
                    _logger.Runtime.LogVerbose(Constants.Vendor.Nothing, $"[{nameof(EncryptedDiskStoreItem)}.{nameof(UploadFromStreamAsync)}] Successfully wrote {totalBytes} bytes to: {_displayName}");
                }
                
                _fileInfo.Refresh(); // Refresh file info to get updated length
                return DavStatusCode.Ok;
            }
            catch (Exception ex)
            {
                // Only the message and exception are logged; the client receives just the status
                // code.
                _logger.Runtime.LogError(Constants.Vendor.Nothing, $"[EncryptedDiskStoreItem.UploadFromStreamAsync] Error writing {_displayName}: {ex.Message}", ex);
                return DavStatusCode.InternalServerError;
            }
        }

        /// <summary>
        /// The item is write-only through WebDAV: any attempt to read its content throws.
        /// </summary>
        public Task<Stream> GetReadableStreamAsync(IHttpContext httpContext) => throw new NotSupportedException();

        public Task<StoreItemResult> CopyAsync(IStoreCollection destination, string name, bool overwrite, IHttpContext httpContext) => throw new NotSupportedException();

        /// <summary>
        /// Matching is case-insensitive, so ".PDF" from "scan.PDF" gives application/pdf. A null
        /// extension makes the switch value null and falls to the default, as does any unlisted
        /// extension.
        /// </summary>
        private static string GetMimeType(string extension)
        {
            switch (extension?.ToLowerInvariant())
            {
                case ".pdf":
                    return "application/pdf";
                case ".jpg":
                case ".jpeg":
                    return "image/jpeg";
                case ".png":
                    return "image/png";
                case ".tif":
                case ".tiff":
                    return "image/tiff";
                // These four auxiliary extensions are all served as plain text.
                case ".xst":
                    return "text/plain";
                case ".dat":
                    return "text/plain";
                case ".kmcf":
                    return "text/plain";
                case ".end":
                    return "text/plain";
                default:
                    return "application/octet-stream";
            }
        }
    }
}
