namespace Mps.Client.Mfp.Xerox.Auth.WebApi.Implementation
{
    using System.IO;
    using Mps.Client.Mfp.Service.Commons.Scan.Implementation;
    using Mps.Client.Mfp.Service.Commons.WebDav.Interfaces;
    using Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Interfaces;
    using Mps.Client.Mfp.Xerox.Utils.Interface;
    using ElteLix.Mps.Client.Mfp.Constants;
    using ElteLix.Mps.Client.Mfp.Interfaces;
    using System.Runtime.Caching;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Represents scanned file watcher for Xerox cloud sites.
    /// </summary>
    public class ScannedFileWatcher : Interfaces.IScannedFileWatcher
    {
        /// <summary>
        /// Represents duration for which a cached object should be in memory.
        /// </summary>
        private const int CacheTimeSeconds = 10;
        /// <summary>
        /// Represents maximum number of retries for processing scan files.
        /// </summary>
        private const int MaxRetries = 3;
        /// <summary>
        /// Represents JPEG file format.
        /// </summary>
        private const string Jpeg = "JFIF_JPEG";
        /// <summary>
        /// Represents XSM TIFF file format.
        /// </summary>
        private const string XsmTiff = "XSM_TIFF_V6";
        /// <summary>
        /// Represents PDF file format.
        /// </summary>
        private const string Pdf = "PDF";
        /// <summary>
        /// Represents PDF-A1b file format.
        /// </summary>
        private const string PdfA = "PDF/A-1b";
        /// <summary>
        /// Represents TIFF file format.
        /// </summary>
        private const string Tiff = "TIFF_V6";
        /// <summary>
        /// Represents XPS file format.
        /// </summary>
        private const string Xps = "XPS";
        /// <summary>
        /// Represents TIFF file extension.
        /// </summary>
        private const string TiffExtension = "tif";
        /// <summary>
        /// Represents a list of comma separated file names extension.
        /// </summary>
        private const string XstExtension = "XST";
        /// <summary>
        /// Represents the extension which will have list of comma separated file names.
        /// </summary>
        private const string DatExtension = "DAT";
        /// <summary>
        /// Represents the file name prefix to look for.
        /// </summary>
        private const string ScannedFilePrefix = "XeroxScannedFile";
        /// <summary>
        /// Represents the extension used for encrypted file storage.
        /// </summary>
        private const string EncryptedFileExtension = ".enc";
        /// <summary>
        /// Represents Meta data value.
        /// </summary>
        private const string MetadataValueKey = "MetaDataValue";
        /// <summary>
        /// Keyword to parse document format.
        /// </summary>
        private const string DocumentFormatKeyword = "DocumentFormat";
        /// <summary>
        /// Represents the Regular expression pattern to look for in the XST file contents.
        /// </summary>
        private const string DocumentFormatRegexPattern = @"= (?<documentFormat>\S+);";
        /// <summary>
        /// Represents the group name to use for evaluating the matched document format from the XST file.
        /// </summary>
        private const string DocumentFormatGroupName = "documentFormat";
        /// <summary>
        /// Represents the Web dav environment.
        /// </summary>
        private IWebDavEnvironment _webDavEnvironment;
        /// <summary>
        /// Represents the scanned file helper.
        /// </summary>
        private IScannedFileHelper _scannedFileHelper;
        /// <summary>
        /// Represents the File system watcher instance.
        /// </summary>
        private FileSystemWatcher _watcher;
        /// <summary>
        /// Represents the log provider.
        /// </summary>
        private ILogProvider _logger;
        /// <summary>
        /// Represents the cache object.
        /// </summary>
        private MemoryCache _memoryCache;
        /// <summary>
        /// Represents the cache item policy object.
        /// </summary>
        private CacheItemPolicy _cacheItemPolicy;
        /// <summary>
        /// Represents the temporary file storage environment.
        /// </summary>
        private ITemporaryFileStorageEnvironment _tempFileEnvironment;
        /// <summary>
        /// Initializes a new instance of the <see cref="ScannedFileWatcher"/> class.
        /// </summary>
        public ScannedFileWatcher(
            ILogProvider logger, 
            IWebDavEnvironment webDavEnvironment, 
            IXeroxEnvironment xeroxEnvironment, 
            FileSystemWatcher fileSystemWatcher, 
            IScannedFileHelper scannedFileHelper, 
            MemoryCache memoryCache, 
            CacheItemPolicy cacheItemPolicy,
            ITemporaryFileStorageEnvironment tempFileEnvironment)
        {
            _logger = logger;
            _memoryCache = memoryCache;
            _webDavEnvironment = webDavEnvironment;
            _scannedFileHelper = scannedFileHelper;
            _cacheItemPolicy = cacheItemPolicy;
            // Processing runs from this callback and not from the file event, so a file is only
            // read once its cache entry has expired.
            _cacheItemPolicy.RemovedCallback = new CacheEntryRemovedCallback(OnRemovedFromCache);
            _tempFileEnvironment = tempFileEnvironment;
            _watcher = fileSystemWatcher;
            
            _watcher.NotifyFilter = NotifyFilters.FileName
                | NotifyFilters.DirectoryName
                | NotifyFilters.Attributes
                | NotifyFilters.Size
                | NotifyFilters.LastWrite
                | NotifyFilters.LastAccess
                | NotifyFilters.CreationTime
                | NotifyFilters.Security;

            _watcher.Created += OnCreated;
            _watcher.IncludeSubdirectories = true;
            // Only descriptor files count, for example XeroxScannedFileABC.XST in any subfolder;
            // the image files they describe raise no work. Set before watching starts: Mono keeps
            // the filter it started with.
            _watcher.Filter = $"{ScannedFilePrefix}*.{XstExtension}";
            _watcher.EnableRaisingEvents = true;
        }

        /// <summary>
        /// Called when a file is created in directory.
        /// </summary>
        /// <param name="sender">Represents the watcher object that fired the event.</param>
        /// <param name="e">Represents file system event arguments.</param>
        private void OnCreated(object sender, FileSystemEventArgs e)
        {
            _logger.Runtime.LogVerbose(Vendor.Xerox, "[OnCreated]: method called.");
            // The policy object is shared, so setting its expiry here also changes it for every
            // later entry added with it.
            _cacheItemPolicy.AbsoluteExpiration = DateTimeOffset.Now.AddSeconds(CacheTimeSeconds);

            var scanCacheItem = new ScanCacheItemValue
            {
                FilePath = e.FullPath,
                RetryCount = 0,
                FileName = e.Name,
            };

            // AddOrGetExisting ignores repeat events for the same name while an entry is pending,
            // so a file is processed once per 10 second window.
            _memoryCache.AddOrGetExisting(e.Name, scanCacheItem, _cacheItemPolicy);
        }

        /// <summary>
        /// Event handler when an item is removed from cache.
        /// </summary>
        /// <param name="args">Represents cache entry removed arguments.</param>
        private void OnRemovedFromCache(CacheEntryRemovedArguments args)
        {
            // Entries taken out for any reason other than expiry, such as removal or memory
            // pressure, are dropped without processing.
            if (args.RemovedReason != CacheEntryRemovedReason.Expired)
                return;

            var scanCacheItem = (ScanCacheItemValue)args.CacheItem.Value;
            // The count runs from 0 and the check is "greater than", so a locked file is put back
            // at most four times, about 40 seconds in all, and is then dropped without a log.
            if (scanCacheItem.RetryCount > MaxRetries)
                return;

            // File is locked for writing.
            if (IsFileLocked(scanCacheItem.FilePath))
            {
                scanCacheItem.RetryCount++;
                _cacheItemPolicy.AbsoluteExpiration = DateTimeOffset.Now.AddSeconds(CacheTimeSeconds);
                // Add is used because the expired entry is already gone. This schedules a new
                // check in 10 seconds.
                _memoryCache.Add(scanCacheItem.FileName, scanCacheItem, _cacheItemPolicy);
                return;
            }

            try
            {
                _logger.Runtime.LogVerbose(Vendor.Xerox, $"[ScannedFileWatcher.OnRemovedFromCache] Processing file: {scanCacheItem.FilePath}");
                var content = System.IO.File.ReadAllText(scanCacheItem.FilePath);

                if (string.IsNullOrEmpty(content))
                {
                    _logger.Runtime.LogError(Vendor.Xerox, $"[ScannedFileWatcher.OnRemovedFromCache] File content is empty: {scanCacheItem.FilePath}");
                    return;
                }

                var fileFormat = GetFileFormat(content);
                _logger.Runtime.LogVerbose(Vendor.Xerox, $"[ScannedFileWatcher.OnRemovedFromCache] File format: {fileFormat}");

                var scanConfiguration = GetScanConfiguration(content);

                if (scanConfiguration == null)
                {
                    _logger.Runtime.LogError(Vendor.Xerox, $"[ScannedFileWatcher.OnRemovedFromCache] ScanConfiguration is NULL for file: {scanCacheItem.FilePath}");
                    return;
                }

                var directoryPath = GetDirectoryPath(scanCacheItem.FilePath, scanCacheItem.FileName, fileFormat);
                var filenameList = GetFileList(fileFormat, scanCacheItem.FilePath, scanCacheItem.FileName);

                // Value is read directly, so this setting must have a value or the read throws and
                // is logged below.
                if (_tempFileEnvironment.UseTemporaryFileStorage.Value)
                {
                    _logger.Runtime.LogVerbose(Vendor.Xerox, "[ScannedFileWatcher.OnRemovedFromCache] Using TRUE streaming with encrypted file storage");

                    // The callback runs on a cache thread, so this waits on the task; an exception
                    // surfaces here and is caught below.
                    _scannedFileHelper.ProcessScannedFilesWithStreaming(
                            scanConfiguration, filenameList, directoryPath, fileFormat)
                        .GetAwaiter().GetResult();
                }
                else
                {
                    _logger.Runtime.LogVerbose(Vendor.Xerox, "[ScannedFileWatcher.OnRemovedFromCache] Using legacy in-memory processing mode");

                    _scannedFileHelper.ProcessScannedFiles(
                            scanConfiguration, filenameList, directoryPath, fileFormat)
                        .GetAwaiter().GetResult();
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Xerox, $"[OnCreated]: Failure. {ex.Message}");
            }
        }

        /// <summary>
        /// Helper method to check if a file is locked or accessed by another process.
        /// </summary>
        /// <param name="filePath">Represents the filepath for which to check access for.</param>
        /// <returns>TRUE if file is being accessed. False otherwise.</returns>
        protected static bool IsFileLocked(string filePath)
        {
            FileStream stream = null;
            var file = new FileInfo(filePath);
            try
            {
                // Any IOException, including a missing file, counts as locked. That keeps a
                // deleted file retrying until it runs out of retries.
                stream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException)
            {
                return true;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
            return false;
        }

        /// <summary>
        /// Gets a comma separated list of file names.
        /// </summary>
        /// <param name="fileFormat">Represents file format.</param>
        /// <param name="path">Represents file path.</param>
        /// <param name="fileName">Represents the base filename to check.</param>
        /// <returns>A comma separated list of file names.</returns>
        private List<string> GetFileList(string fileFormat, string path, string fileName)
        {
            var fileList = new List<string>();
            // JPEG and XSM TIFF scans list their page files line by line in a matching .DAT file.
            // Other formats produce one file with the same name.
            if (fileFormat == Jpeg || fileFormat == XsmTiff)
            {
                // Replace swaps every "XST" in the path, not only the extension, so a folder name
                // holding "XST" would be changed as well.
                var filepath = path.Replace(XstExtension, DatExtension);
                if (!File.Exists(filepath))
                {
                    _logger.Runtime.LogError(Vendor.Xerox, $"[ScannedFileWatcher.GetFileList] .DAT file not found: {filepath}");
                    return fileList;
                }

                var fileContent = File.ReadAllText(filepath);
                var stream = new StringReader(fileContent);

                string xstLine;
                while ((xstLine = stream.ReadLine()) != null)
                {
                    fileList.Add(xstLine);
                }
            }
            else
            {
                // An unrecognised format gives an empty extension, so "a.XST" becomes "a." here.
                fileList.Add(fileName.Replace(XstExtension, GetFileExtension(fileFormat)));
            }

            return fileList;
        }

        /// <summary>
        /// Gets the directory path from the XST file.
        /// </summary>
        /// <param name="fullPath">Represents the complete file path.</param>
        /// <param name="fileName">Represents the file name.</param>
        /// <param name="fileFormat">Represents the file format.</param>
        /// <returns>The directory path.</returns>
        private string GetDirectoryPath(string fullPath, string fileName, string fileFormat)
        {
            string directoryPath = string.Empty;
            if (fileFormat == Jpeg || fileFormat == XsmTiff)
            {
                // For a file in a subfolder, the first segment of the relative name is the
                // subfolder. For example "job1\X.XST" keeps "job1", so the directory is that
                // subfolder.
                var fileNamePrefix = fileName.Split(Path.DirectorySeparatorChar)[0];
                directoryPath = fullPath.Replace(fileName, fileNamePrefix);
            }
            else
            {
                // Removing the name leaves the folder path with its trailing separator.
                directoryPath = fullPath.Replace(fileName, "");
            }

            return directoryPath;
        }

        /// <summary>
        /// Gets the correct extension for each type.
        /// </summary>
        /// <param name="fileFormat">Represents the file format.</param>
        /// <returns>A proper extension for the file.</returns>
        private string GetFileExtension(string fileFormat)
        {
            var extension = string.Empty;

            switch (fileFormat)
            {
                // PDF/A is written with the same "pdf" extension as plain PDF.
                case Pdf: extension = Pdf.ToLower(); break;
                case PdfA: extension = Pdf.ToLower(); break;
                case Xps: extension = Xps.ToLower(); break;
                case Tiff: extension = TiffExtension; break;
            }

            return extension;
        }

        /// <summary>
        /// Gets the file format from the XST file.
        /// </summary>
        /// <param name="content">Represents the file content.</param>
        /// <returns>The document format.</returns>
        private string GetFileFormat(string content)
        {
            var fileFormat = string.Empty;
            var line = string.Empty;

            if (string.IsNullOrEmpty(content))
            {
                _logger.Runtime.LogError(Vendor.Xerox, "[ScannedFileWatcher.GetFileFormat] Content is null or empty");
                return fileFormat;
            }

            var stream = new StringReader(content);
            // Every line holding the keyword is matched, so the last such line wins. A line that
            // does not match the pattern resets the format to empty.
            while ((line = stream.ReadLine()) != null)
            {
                if (line.Contains(DocumentFormatKeyword))
                {
                    var pattern = DocumentFormatRegexPattern;
                    fileFormat = Regex.Match(line, pattern).Groups[DocumentFormatGroupName].Value;
                }
            }

            _logger.Runtime.LogVerbose(Vendor.Xerox, $"[ScannedFileWatcher.GetFileFormat] Detected format: {fileFormat}");
            return fileFormat;
        }

        /// <summary>
        /// Gets the <see cref="ScanConfiguration"/> instance from the XST file contents.
        /// </summary>
        /// <param name="content">File content.</param>
        /// <returns>A <see cref="ScanConfiguration"/> instance.</returns>
        private ScanConfiguration GetScanConfiguration(string content)
        {
            ScanConfiguration scanConfiguration = null;
            if (string.IsNullOrEmpty(content))
            {
                _logger.Runtime.LogError(Vendor.Xerox, "[ScannedFileWatcher.GetScanConfiguration] Content is null or empty");
                return scanConfiguration;
            }

            try
            {
                var line = string.Empty;
                var stream = new StringReader(content);
                while ((line = stream.ReadLine()) != null)
                {
                    if (line.Contains(MetadataValueKey))
                    {
                        // The first double-quoted value on the line is read as base64 JSON. A line
                        // with no quotes makes First throw, which is caught below and gives null.
                        var base64EncodedBytes = Convert.FromBase64String(Regex.Matches(line, "\"([^\"]*)\"")
                            .Cast<Match>()
                            .Select(match => match.ToString())
                            .First()
                            .TrimStart('\"').TrimEnd('\"'));

                        // The JSON bytes are decoded as UTF-8.
                        var jsonString = System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
                        _logger.Runtime.LogVerbose(Vendor.Xerox, $"[ScannedFileWatcher.GetScanConfiguration] Decoded JSON: {jsonString}");

                        var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                        scanConfiguration = serializer.Deserialize<ScanConfiguration>(jsonString);

                        // Only the first metadata line is used.
                        break;
                    }
                }

                if (scanConfiguration == null)
                {
                    _logger.Runtime.LogError(Vendor.Xerox, "[ScannedFileWatcher.GetScanConfiguration] No scan configuration found in content");
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Xerox, $"[ScannedFileWatcher.GetScanConfiguration] Error deserializing: {ex.Message}", ex);
            }
            
            return scanConfiguration;
        }
    }
}
