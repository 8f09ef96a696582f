/*
 * Hands a finished scan job's files to the scanned-data service and then deletes them from disk.
 * ProcessScannedFiles loads every file into memory as a base64 string, while
 * ProcessScannedFilesWithStreaming only resolves file paths, preferring the .enc copy of each
 * file, and lets the service open them itself. Both resolve the asset id, the customer id and the
 * notification email before any file work, so that an out-of-memory failure can still email the
 * user. Failures are logged and not rethrown, and the streaming path also updates the started,
 * completed and failed counters.
 */
using ElteLix.Mps.Client.Mfp.Constants;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.DTOs;
using Mps.Client.Mfp.Service.Commons.Scan.Implementation;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Interfaces;
using Mps.Client.Mfp.Xerox.Utils.Interface;

namespace Mps.Client.Mfp.Xerox.Utils.Implementation
{
    public class ScannedFileHelper : IScannedFileHelper
    {
        /// <summary>
        /// Passed as a one-hour age to CleanupOldFiles at the start of each streaming run.
        /// </summary>
        private const int MaxDirectoryAgeInHours = 1;
        private const string EncryptedFileExtension = ".enc";
        /// <summary>
        /// This and the JPEG format name select whole-directory deletion in DeleteScannedFiles;
        /// other formats delete only files matching the first file name.
        /// </summary>
        private const string xsmTiff = "XSM_TIFF_V6";
        private const string jpeg = "JFIF_JPEG";

        private readonly IScannedDataService _scannedDataHandler;
        private readonly ILogProvider _logger;
        private readonly INotificationEmailHandler _notificationEmailHandler;
        private readonly ICustomerIdResolver _customerIdResolver;
        private readonly ITemporaryFileStorageEnvironment _tempFileEnvironment;
        private readonly ITemporaryFileStorageService _tempFileService;
        private readonly IScanProcessingMetrics _metrics;

        public ScannedFileHelper(ILogProvider logger, IScannedDataService scannedDataHandler, 
            INotificationEmailHandler notificationEmailHandler, 
            ICustomerIdResolver customerIdResolver,
            ITemporaryFileStorageEnvironment tempFileEnvironment,
            ITemporaryFileStorageService tempFileService,
            IScanProcessingMetrics metrics)
        {
            _logger = logger;
            _scannedDataHandler = scannedDataHandler;
            _notificationEmailHandler = notificationEmailHandler;
            _customerIdResolver = customerIdResolver;
            _tempFileEnvironment = tempFileEnvironment;
            _tempFileService = tempFileService;
            _metrics = metrics;
        }

        /// <summary>
        /// This method processes the scanned files and passes the processed data
        /// to the downstream service with appropriate file format.
        /// </summary>
        /// <param name="scanConfiguration"></param>
        /// <param name="scannedFileList"></param>
        /// <param name="directoryPath"></param>
        /// <param name="fileformat"></param>
        public async Task ProcessScannedFiles(ScanConfiguration scanConfiguration, List<string> scannedFileList, string directoryPath, string fileformat)
        {
            _logger.Runtime.LogVerbose(Vendor.XEROX, $"[ProcessScannedFiles]: method called.");

            Guid assetId = Guid.Empty;
            Guid customerId = Guid.Empty;
            string emailId = null;

            // Values set before a failure are kept, so an exception during customer or email
            // lookup leaves Guid.Empty or null for the notification below.
            try
            {
                // The identity token must be a GUID string; otherwise Guid.Parse throws
                // FormatException and the job ends in the general catch without processing.
                assetId = Guid.Parse(scanConfiguration.AccessToken.IdentityToken);
                customerId = await _customerIdResolver.CustomerIdFromAssetIdAsync(assetId);
                emailId = await _notificationEmailHandler.GetEmailIdFromSession(assetId);

                List<string> fileStreamList = CreateFileStreamList(scannedFileList, directoryPath);
                ScannedResponse scannedResponse = CreateScannedResponse(fileStreamList, scanConfiguration, scanConfiguration.FileName.ToString(), fileformat);
                
                // The asset id is parsed again from the same token, so it equals assetId.
                await _scannedDataHandler.ProcessScannedData(scannedResponse, Guid.Parse(scanConfiguration.AccessToken.IdentityToken), scanConfiguration.AccessToken.AccessToken, scanConfiguration.Credentials.EmailAddress);

                // Files are deleted only after the service call succeeds; on any exception they
                // stay on disk.
                DeleteScannedFiles(fileformat, scannedFileList, directoryPath);
            }
            catch (OutOfMemoryException OOMex)
            {
                await _notificationEmailHandler.NotifyUserOnExcessFileSizeAsync(customerId, assetId, emailId);

                _logger.Runtime.LogError(Vendor.XEROX, $"[ScannedFileHelper.ProcessScannedFiles] OutOfMemoryException: " + OOMex.Message);
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.XEROX, $"[ProcessScannedFiles]: Failure. " + ex.Message);
            }
        }

        /// <summary>
        /// Updated method that processes scanned files with a memory-optimized streaming approach.
        /// Instead of loading all files into memory, this processes files directly from encrypted storage.
        /// </summary>
        public async Task ProcessScannedFilesWithStreaming(ScanConfiguration scanConfiguration, List<string> scannedFileList, string directoryPath, string fileformat)
        {
            // Clean up old temporary files before processing
            _tempFileService.CleanupOldFiles(TimeSpan.FromHours(MaxDirectoryAgeInHours));

            _logger.Runtime.LogVerbose(Vendor.XEROX, $"[ProcessScannedFilesWithStreaming]: method called with streaming enabled.");

            Guid assetId = Guid.Empty;
            Guid customerId = Guid.Empty;
            string emailId = null;
            List<string> filePaths = new List<string>();

            try
            {
                // Counted before parsing, so every started job ends as exactly one completed or
                // failed unless CleanupOldFiles already threw.
                _metrics.IncrementScanJobsStarted();
                assetId = Guid.Parse(scanConfiguration.AccessToken.IdentityToken);
                customerId = await _customerIdResolver.CustomerIdFromAssetIdAsync(assetId);
                emailId = await _notificationEmailHandler.GetEmailIdFromSession(assetId);

                _logger.Runtime.LogVerbose(Vendor.XEROX, $"[ScannedFileHelper.ProcessScannedFilesWithStreaming] " + 
                    $"Processing {scannedFileList.Count} files from WebDAV encrypted storage.");

                // Build the list of actual file paths (WebDAV files have .enc extension)
                foreach (var fileName in scannedFileList)
                {
                    string basePath = Path.Combine(directoryPath, fileName);
                    string encryptedPath = basePath + EncryptedFileExtension;
                    
                    // Example: for scan001.pdf the path scan001.pdf.enc is tried first and plain
                    // scan001.pdf second; names found under neither are logged and skipped.
                    if (File.Exists(encryptedPath))
                    {
                        filePaths.Add(encryptedPath);
                        _logger.Runtime.LogVerbose(Vendor.XEROX, $"[ScannedFileHelper.ProcessScannedFilesWithStreaming] Found encrypted file: {encryptedPath}");
                    }
                    else if (File.Exists(basePath))
                    {
                        filePaths.Add(basePath);
                        _logger.Runtime.LogVerbose(Vendor.XEROX, $"[ScannedFileHelper.ProcessScannedFilesWithStreaming] Found unencrypted file: {basePath}");
                    }
                    else
                    {
                        _logger.Runtime.LogError(Vendor.XEROX, $"[ScannedFileHelper.ProcessScannedFilesWithStreaming] File not found: {basePath}");
                    }
                }

                // An empty input list or all-missing files ends here as a failed job, before
                // DeleteScannedFiles could index an empty list.
                if (filePaths.Count == 0)
                {
                    _logger.Runtime.LogError(Vendor.XEROX, $"[ScannedFileHelper.ProcessScannedFilesWithStreaming] No files were found for processing.");
                    throw new FileNotFoundException("No scanned files were found for processing");
                }

                // Create the scanned response without file streams - they'll be loaded conditionally
                ScannedResponse scannedResponse = new ScannedResponse()
                {
                    fileFormat = fileformat,
                    destinationType = scanConfiguration.DestinationType,
                    emailData = scanConfiguration.EmailAttributes,
                    oneDriveData = scanConfiguration.OneDriveAttributes,
                    sharePointData = scanConfiguration.SharePointAttributes,
                    networkFolderData = scanConfiguration.NetworkFolderAttributes,
                    faxData = scanConfiguration.FaxAttributes,
                    fileName = scanConfiguration.FileName,
                    credentials = scanConfiguration.Credentials
                };

                // Process with the new file-based approach that loads streams conditionally per page
                await _scannedDataHandler.ProcessScannedDataWithFiles(
                    scannedResponse, 
                    assetId, 
                    filePaths, 
                    scanConfiguration.AccessToken.AccessToken, 
                    scanConfiguration.Credentials.EmailAddress
                );

                // The original names are passed, not the resolved paths; the wildcard or directory
                // deletion still covers the .enc copies.
                DeleteScannedFiles(fileformat, scannedFileList, directoryPath);                
                _metrics.IncrementScanJobsCompleted();
                _logger.Runtime.LogVerbose(Vendor.XEROX, $"[ScannedFileHelper.ProcessScannedFilesWithStreaming] Successfully processed scanned data with streaming.");
            }
            catch (OutOfMemoryException OOMex)
            {
                _metrics.IncrementScanJobsFailed();
                await _notificationEmailHandler.NotifyUserOnExcessFileSizeAsync(customerId, assetId, emailId);
                _logger.Runtime.LogError(Vendor.XEROX, $"[ScannedFileHelper.ProcessScannedFilesWithStreaming] OutOfMemoryException: " + OOMex.Message);
            }
            catch (Exception ex)
            {
                _metrics.IncrementScanJobsFailed();
                _logger.Runtime.LogError(Vendor.XEROX, $"[ScannedFileHelper.ProcessScannedFilesWithStreaming]: Failure. " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Converts the images into base64 strings and adds it to a list.
        /// </summary>
        /// <param name="scannedFileList"></param>
        /// <param name="directoryPath"></param>
        /// <returns></returns>
        private List<string> CreateFileStreamList(List<string> scannedFileList, string directoryPath)
        {
            List<string> fileStreamList = new List<string>();

            foreach (var filePath in scannedFileList)
            {
                if (File.Exists(Path.Combine(directoryPath, filePath)))
                {
                    // Holds each whole file, and then its base64 text, in memory at once.
                    string bytes = Convert.ToBase64String(File.ReadAllBytes(Path.Combine(directoryPath, filePath)));
                    fileStreamList.Add(bytes);
                }
            }
            
            return fileStreamList;
        }

        /// <summary>
        /// Returns a new ScannedResponse object.
        /// </summary>
        /// <param name="fileStreamList"></param>
        /// <param name="scanConfiguration"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private ScannedResponse CreateScannedResponse(List<string> fileStreamList, ScanConfiguration scanConfiguration, string fileName, string fileFormat)
        {
            return new ScannedResponse()
            {
                fileStreamList = fileStreamList,
                destinationType = scanConfiguration.DestinationType,
                emailData = scanConfiguration.EmailAttributes,
                oneDriveData = scanConfiguration.OneDriveAttributes,
                sharePointData = scanConfiguration.SharePointAttributes,
                networkFolderData = scanConfiguration.NetworkFolderAttributes,
                faxData = scanConfiguration.FaxAttributes,
                fileName = fileName,
                fileFormat = fileFormat
            };
        }

        /// <summary>
        /// This method will delete the scanned files
        /// </summary>
        /// <param name="fileFormat"></param>
        /// <param name="fileList"></param>
        /// <param name="directoryPath"></param>
        private void DeleteScannedFiles(string fileFormat, List<string> fileList, string directoryPath)
        {
            // For JPEG and TIFF the whole directory and all its contents are removed recursively,
            // so directoryPath must hold only this job's files.
            if (fileFormat == jpeg || fileFormat == xsmTiff)
            {
                Directory.Delete(directoryPath, true);
            }
            else
            {
                // Takes the first file name up to its first dot plus a * wildcard as the search
                // pattern; for example scan001.pdf gives scan001*, matching scan001.pdf and
                // scan001.pdf.enc, and an empty list throws when index 0 is read.
                string fileRegexPattern = fileList[0].Split('.')[0] + "*";
                var files = Directory.GetFiles(directoryPath, fileRegexPattern);

                foreach (var file in files)
                {
                    File.Delete(file);
                }
            }
        }
    }
}
