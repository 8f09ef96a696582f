/*
 * Looks up a customer's network folder settings for an asset, opens an SMB node with them through
 * EzSmb, and uses that node to list folder contents, create folders and write scanned pages as
 * files. Each public method starts by calling GetSMBNode, which fetches the settings and connects
 * again, so no connection is held between calls. The upload methods name each page from the scan's
 * file name plus a three-digit page number, and CreateFilePath checks the share until it finds a
 * name that is not taken. Listing and uploads throw when the connection fails, while folder
 * creation logs the failure and returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EzSmb;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Mps.Client.Mfp.Service.Commons.ScanToEmail;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.DTOs;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.Interfaces;
using Mps.Client.Mfp.Service.Commons.ScanToNetwork.Interfaces;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using System.Threading.Tasks;
using System.IO;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Evritro.Rest;
using ElteLix.Mps.Client.Mfp.Constants;

namespace Mps.Client.Mfp.Service.Commons.ScanToNetwork.Implementation
{
    public class ScanToNetworkHandler : IScanToNetworkHandler
    {
        private readonly ILogProvider _logger;
        private readonly IClientStateSettingsResolver _clientStateSettingsResolver;

        /// <summary>
        /// Set once at construction and used for every settings lookup in GetSMBNode.
        /// </summary>
        private readonly Guid _customerId;


        private readonly INotificationEmailHandler _notificationEmailHandler;

        /// <summary>
        /// Wildcard filter passed to GetList, so GetFolderElements asks for every entry under the
        /// folder.
        /// </summary>
        private readonly string defaultFilterType = "*";

        /// <summary>
        /// Pads the page number to three digits: page 7 becomes "007" and page 12 becomes "012".
        /// Pages from 1000 upward simply get four digits.
        /// </summary>
        private readonly string ThreeDigitFormat = "D3";



        public ScanToNetworkHandler(ILogProvider logger, IClientStateSettingsResolver clientStateSettingsResolver, INotificationEmailHandler notificationEmailHandler, Guid customerId, Guid assetId)
        {
            _logger = logger;
            _clientStateSettingsResolver = clientStateSettingsResolver;

            _customerId = customerId;

            _notificationEmailHandler = notificationEmailHandler;
        }
        public async Task<Node[]> GetFolderElements(Guid assetId, string folderPath = "")
        {
            // GetSMBNode returns null instead of throwing when it cannot connect, so the null
            // branch below handles the connection failure.
            Node smbNode = await GetSMBNode(assetId);
            Node[] folderElements = null;

            if (smbNode != null)
            {
                try
                {
                    folderElements = await smbNode.GetList(defaultFilterType, folderPath);
                }
                catch (Exception ex)
                {
                    _logger.Runtime.LogError(Vendor.Common, $"[ScanToNetworkHandler.GetFolderElements] Error while fetching folder elements: {ex.Message}");
                    // The GetList failure is wrapped so callers always get an
                    // InvalidOperationException. Only the message is carried over, and the
                    // original exception is not attached as the inner exception.
                    throw new InvalidOperationException("Failed to retrieve folder contents. Error while fetching folder elements: " + ex.Message);
                }
            }
            else
            {
                string smbNullMessage = "[ScanToNetworkHandler.GetFolderElements] Failed to connect to SMB server – smbNode is null.";
                _logger.Runtime.LogError(Vendor.Common, smbNullMessage);
                throw new InvalidOperationException("Unable to access the network folder.");
            }

            return folderElements;
        }

        /// <summary>
        /// Unlike GetFolderElements, a failed connection here is only logged and null is returned,
        /// so callers must check for null. Exceptions thrown by CreateFolder itself are not caught.
        /// </summary>
        public async Task<Node> CreateNewFolder(string folderPath, string folderName, Guid assetId)
        {
            Node smbNode = await GetSMBNode(assetId);
            Node newFolderObj = null;

            if (smbNode != null)
            {
                newFolderObj = await smbNode.CreateFolder(folderName, folderPath);
            }
            else
            {
                _logger.Runtime.LogError(Vendor.Common, "[ScanToNetworkHandler.CreateNewFolder] smbNode is having null reference.");
            }

            return newFolderObj;
        }

        /// <summary>
        /// Each entry in fileStreamList is a base64 string that is decoded whole into a byte array,
        /// so every page is fully in memory while it is uploaded.
        /// </summary>
        [Obsolete("Use UploadNewFileFromStreams for better memory efficiency")]
        public async Task UploadNewFile(ScannedResponse scanJobData, AccessToken accessToken, Guid customerId, Guid assetId, string emailId)
        {
            _logger.Runtime.Log(Vendor.Common, "[ScanToNetworkHandler.UploadNewFile] UploadNewFile is called.");
            try
            {
                // Checked before connecting, so missing folder data fails without any network
                // work. The exception is logged by the general catch below and then rethrown.
                if (scanJobData.networkFolderData == null) throw new NullReferenceException("networkFolderData is null");
                Node smbNode = await GetSMBNode(assetId);
                if (smbNode == null)
                {
                    _logger.Runtime.Log(Vendor.Common, "[ScanToNetworkHandler.UploadNewFile] folder is null, Not able to make connection with network folder.");
                    // Like the stream-based upload, a failed connection ends this call by throwing.
                    throw new InvalidOperationException("Unable to establish connection to network folder.");
                }

                int pageCount = 0;
                foreach (var fileStream in scanJobData.fileStreamList)
                {
                    // The counter is incremented before it is formatted, so the first page is
                    // numbered "001".
                    string countTxt = (++pageCount).ToString(ThreeDigitFormat);
                    var byteArray = Convert.FromBase64String(fileStream);

                    // Example: fileName "scan.pdf" on page 2 gives base "scan-002" and extension
                    // ".pdf". CreateFilePath then returns folderPath\scan-002.pdf, or
                    // folderPath\scan-002 1.pdf if that name is already taken.
                    string baseFileName = Path.GetFileNameWithoutExtension(scanJobData.fileName) + "-" + countTxt;
                    string fileExtension = Path.GetExtension(scanJobData.fileName);
                    string filePath = await CreateFilePath(baseFileName, fileExtension, scanJobData.networkFolderData.folderPath, smbNode);

                    using (MemoryStream stream = new MemoryStream(byteArray))
                    {
                        await smbNode.Write(stream, filePath);

                        // Looks the file up again after writing to confirm that it now exists on
                        // the share.
                        Node newFileNode = await smbNode.GetNode(filePath);
                        if (newFileNode == null)
                        {
                            _logger.Runtime.Log(Vendor.Common, "[ScanToNetworkHandler.UploadNewFile] New file was not created.");
                            // Returning here ends the whole upload without an exception, so later
                            // pages are not written and the caller sees success.
                            return;
                        }

                        // Reads the written file back into memory and compares it byte for byte
                        // with the source buffer.
                        MemoryStream getNodeStream = await newFileNode.Read(null);
                        var originalFileStream = stream.ToArray();
                        var isUploadedFileSame = originalFileStream.SequenceEqual(getNodeStream.ToArray());
                    }
                }
            }
            catch (OutOfMemoryException ex)
            {
                // OutOfMemoryException is caught ahead of the general handler so that it is logged
                // with just its message before it is rethrown.
                _logger.Runtime.LogError(Vendor.Common, "[ScanToNetworkHandler.UploadNewFile] OutOfMemoryException: " + ex.Message);
                throw;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Common, "[ScanToNetworkHandler.UploadNewFile] Not able upload file to network folder." + ex);
                throw;
            }
        }

        /// <summary>
        /// Upload new files from temporary streams to network folder - memory efficient approach
        /// </summary>
        /// <param name="scanJobData">Scan job data without inline stream content</param>
        /// <param name="tempFilePaths">Paths to temporarily stored file streams</param>
        /// <param name="accessToken">Access token</param>
        /// <param name="customerId">Customer ID</param>
        /// <param name="assetId">Asset ID</param>
        /// <param name="emailId">Email ID</param>
        /// <param name="tempFileService">Temporary file storage service</param>
        /// <returns></returns>
        public async Task UploadNewFileFromStreams(ScannedResponse scanJobData, List<string> tempFilePaths, AccessToken accessToken, Guid customerId, Guid assetId, string emailId, Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Interfaces.ITemporaryFileStorageService tempFileService)
        {
            // tempFilePaths.Count is read before the try, so a null list throws here without going
            // through the logging catch blocks.
            _logger.Runtime.LogVerbose(Vendor.Common, $"[{nameof(ScanToNetworkHandler)}.{nameof(UploadNewFileFromStreams)}] Starting stream-based network folder upload for {tempFilePaths.Count} files");

            try
            {
                if (scanJobData.networkFolderData == null) 
                    throw new NullReferenceException("networkFolderData is null");

                Node smbNode = await GetSMBNode(assetId);
                if (smbNode == null)
                {
                    _logger.Runtime.LogError(Vendor.Common, "[ScanToNetworkHandler.UploadNewFileFromStreams] Unable to connect to network folder.");
                    throw new InvalidOperationException("Unable to establish connection to network folder.");
                }

                int pageCount = 0;
                // Each temporary path is one page. Page numbers follow the order of the list.
                foreach (var tempFilePath in tempFilePaths)
                {
                    try
                    {
                        // Naming matches UploadNewFile, so both upload paths produce the same file
                        // names for the same scan.
                        string countTxt = (++pageCount).ToString(ThreeDigitFormat);
                        string baseFileName = Path.GetFileNameWithoutExtension(scanJobData.fileName) + "-" + countTxt;
                        string fileExtension = Path.GetExtension(scanJobData.fileName);
                        string networkFilePath = await CreateFilePath(baseFileName, fileExtension, scanJobData.networkFolderData.folderPath, smbNode);

                        _logger.Runtime.LogVerbose(Vendor.Common, $"[{nameof(ScanToNetworkHandler)}.{nameof(UploadNewFileFromStreams)}] Uploading file {pageCount}/{tempFilePaths.Count}: {networkFilePath}");

                        // Stream file directly from temporary storage to network folder (memory efficient)
                        using (var decryptedStream = await tempFileService.ReadFileAsync(tempFilePath))
                        {
                            await smbNode.Write(decryptedStream, networkFilePath);

                            _logger.Runtime.LogVerbose(Vendor.Common, $"[ScanToNetworkHandler.UploadNewFileFromStreams] Successfully uploaded: {networkFilePath}");

                            // Verify the file was created
                            Node newFileNode = await smbNode.GetNode(networkFilePath);
                            if (newFileNode == null)
                            {
                                _logger.Runtime.LogError(Vendor.Common, $"[ScanToNetworkHandler.UploadNewFileFromStreams] File verification failed: {networkFilePath}");
                                // Unlike the obsolete method, a missing file is an error. Pages
                                // written before this one stay on the share.
                                throw new InvalidOperationException($"File upload verification failed for {networkFilePath}");
                            }
                        }
                    }
                    catch (Exception fileEx)
                    {
                        // pageCount is incremented first inside the try, so the logged number is
                        // the 1-based position of the failing page. The rethrow means the outer
                        // catch logs the same failure a second time.
                        _logger.Runtime.LogError(Vendor.Common, $"[{nameof(ScanToNetworkHandler)}.{nameof(UploadNewFileFromStreams)}] Error uploading file {pageCount}: {fileEx.Message}", fileEx);
                        throw; // Re-throw to fail the entire operation
                    }
                }

                _logger.Runtime.LogVerbose(Vendor.Common, $"[{nameof(ScanToNetworkHandler)}.{nameof(UploadNewFileFromStreams)}] Successfully uploaded all {tempFilePaths.Count} files to network folder");
            }
            catch (OutOfMemoryException ex)
            {
                _logger.Runtime.LogError(Vendor.Common, "[ScanToNetworkHandler.UploadNewFileFromStreams] OutOfMemoryException: " + ex.Message);
                throw;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Common, "[ScanToNetworkHandler.UploadNewFileFromStreams] Failed to upload files to network folder: " + ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Settings are fetched on every call. A failure in the settings lookup happens outside the
        /// try, so it propagates to the caller. Connection errors, by contrast, are logged and
        /// turned into a null result.
        /// </summary>
        private async Task<Node> GetSMBNode(Guid assetId)
        {
            ScanToNetworkFolderSettings scanToNetworkFolderSettings = await _clientStateSettingsResolver.GetScanToNetworkFolderSettingsAsync(this._customerId, assetId);
            var folderPath = scanToNetworkFolderSettings.NetworkPath;
            var userName = scanToNetworkFolderSettings.UserName;
            var password = scanToNetworkFolderSettings.Password;
            Node smbNode = null;

            try
            {
                // Only the path and user name are logged, never the password.
                _logger.Runtime.LogVerbose(Vendor.Common, $"[ScanToNetworkHandler.GetSMBNode] Attempting SMB connection. Path: {folderPath}, Username: {userName}");
                smbNode = await Node.GetNode(folderPath, userName, password, true);
            }
            catch (Exception e)
            {
                _logger.Runtime.LogError(Vendor.Common, $"[ScanToNetworkHandler.GetSMBNode] Error in connecting to SMB server. Exception: {e.Message}");
            }

            return smbNode;
        }

        /// <summary>
        /// Checks candidate names on the share until GetNode returns null. Example: folder "docs"
        /// and base "scan-001" with ".pdf" try docs\scan-001.pdf, then docs\scan-001 1.pdf, then
        /// docs\scan-001 2.pdf. The counter follows a space and never resets within one call.
        /// </summary>
        private async Task<string> CreateFilePath(string baseFileName, string fileExtension, string folderPath, Node smbNode)
        {
            // A backslash is always inserted between folder and name, whether or not folderPath
            // already ends with one.
            string filePath = folderPath + "\\" + baseFileName + fileExtension;
            int duplicateCount = 0;
            bool fileExists;
            do
            {
                Node node = await smbNode.GetNode(filePath);
                // A name counts as free only at the moment it is checked, because the actual write
                // happens later in the caller.
                fileExists = node != null;
                if (fileExists)
                {
                    duplicateCount++;
                    filePath = folderPath + "\\" + baseFileName + " " + duplicateCount + fileExtension;
                }
            } while (fileExists);
            return filePath;
        }
    }
}
