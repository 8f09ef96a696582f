/*
 * Routes a finished scan job to its destination (OneDrive, email, SharePoint, network folder or
 * fax) after working out what every route shares: the customer, the session, the access token, the
 * page count and the device vendor. ProcessScannedData works from base64 documents held in the
 * job. ProcessScannedDataWithFiles works from temporary file paths and gives each destination a
 * private helper that streams from temporary storage. Both take the sender email from the argument
 * or the session, and for Microsoft 365 destinations exchange the user token through
 * GetOffice365Token before calling the destination service. Errors are logged and rethrown, and
 * the file-based path also emails the user when delivery fails.
 */
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Runtime.ExceptionServices;
using Mps.Client.Mfp.Service.Commons.Exceptions;

using Mps.Client.Mfp.Service.Commons.Office365.Interfaces;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.DTOs;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.Enums;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.Interfaces;
using Mps.Client.Mfp.Service.Commons.ScanToOneDrive.Interfaces;
using Mps.Client.Mfp.Service.Commons.ScanToFax.Interfaces;
using Mps.Client.Mfp.Service.Commons.ScanToNetwork.Interfaces;
using Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Interfaces;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Rest;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    /// <summary>
    /// One instance serves both delivery modes; apart from its injected dependencies it keeps no
    /// per-job state, so every value a job needs is passed through method arguments.
    /// </summary>
    public class ScannedDataService : IScannedDataService
    {
        /// <summary>
        /// Resource names passed to the Office 365 token service so that it returns a token for the
        /// matching Microsoft 365 resource; each Microsoft 365 route passes exactly one of these.
        /// </summary>
        private const string ResourceTypeEmail = "email";
        private const string ResourceTypeOneDrive = "onedrive";
        private const string ResourceTypeSharePoint = "sharepoint";
        private readonly ILogProvider _logger;
        private readonly ICustomerIdResolver _customerIdResolver;
        private readonly IScanToEmailSMTPService _scanToEmailSMTPService;
        private readonly IScanToEmailGraphService _scanToEmailGraphService;
        private readonly IScanToFaxService _scanToFaxService;
        private readonly HttpClientHandler _httpClientHandler;
        private readonly ISppSettingsService _sppSettingsService;
        private readonly ISessionService _sessionService;
        private readonly IScanTelemetryHelper _scanTelemetryHelper;
        private readonly IScanToOneDriveHandler _scanToOneDriveHandler;
        /// <summary>
        /// Builds a network-folder handler for a given customer id, so each delivery gets a handler
        /// created for the customer resolved from the asset.
        /// </summary>
        private readonly Func<Guid, IScanToNetworkHandler> _scanToNetworkHandlerFactory;
        private readonly IOffice365TokenService _office365TokenService;
        private readonly ISiteServiceCache _siteServiceCache;
        private readonly INotificationEmailHandler _notificationEmailHandler;
        /// <summary>
        /// Handed to the stream-based upload handlers so that they can open the temporary files
        /// themselves, instead of this class reading them into memory.
        /// </summary>
        private readonly ITemporaryFileStorageService _tempFileService;
        private readonly IPageCountHelper _pageCountHelper;

        /// <summary>
        /// Only stores the dependencies; nothing is resolved or contacted until one of the Process
        /// methods runs.
        /// </summary>
        public ScannedDataService(
            ILogProvider logger,
            ICustomerIdResolver customerIdResolver,
            IScanToEmailSMTPService scanToEmailSMTPService,
            IScanToEmailGraphService scanToEmailGraphService,
            IScanToFaxService scanToFaxService,
            ISessionService sessionService,
            ISppSettingsService sppSettingsService,
            HttpClientHandler httpClientHandler,
            IScanToOneDriveHandler scanToOneDriveHandler,
            Func<Guid, IScanToNetworkHandler> scanToNetworkHandlerFactory,
            IOffice365TokenService office365TokenService,
            IScanTelemetryHelper scanTelemetryHelper,
            ISiteServiceCache siteServiceCache,
            INotificationEmailHandler notificationEmailHandler,
            ITemporaryFileStorageService tempFileService,
            IPageCountHelper pageCountHelper)
        {
            _logger = logger;
            _customerIdResolver = customerIdResolver;
            _scanToEmailSMTPService = scanToEmailSMTPService;
            _scanToEmailGraphService = scanToEmailGraphService;
            _scanToFaxService = scanToFaxService;
            _sessionService = sessionService;
            _sppSettingsService = sppSettingsService;
            _httpClientHandler = httpClientHandler;
            _scanToOneDriveHandler = scanToOneDriveHandler;
            _scanToNetworkHandlerFactory = scanToNetworkHandlerFactory;
            _office365TokenService = office365TokenService;
            _scanTelemetryHelper = scanTelemetryHelper;
            _siteServiceCache = siteServiceCache;
            _notificationEmailHandler = notificationEmailHandler;
            _tempFileService = tempFileService;
            _pageCountHelper = pageCountHelper;
        }

        /// <summary>
        /// Delivers scanned data held in memory to its destination.
        /// </summary>
        /// <param name="scanJobData">The scanned job data</param>
        /// <param name="assetId">The asset id of the scanning device</param>
        /// <param name="token">Optional access token; the session user's token is used when null</param>
        /// <param name="emailAddress">Optional email address; read from the session when null</param>
        public async Task ProcessScannedData(ScannedResponse scanJobData, Guid assetId, string token = null, string emailAddress = null)
        {
            // Entry for in-memory delivery: every document must already be in
            // scanJobData.fileStreamList as base64 text.
            _logger.Runtime.LogVerbose(Vendor.None,
                "[ScannedDataService.ProcessScannedData] Called ProcessScannedData");
            string emailId;
            try
            {
                // An explicit address wins; otherwise the session lookup may yield an empty string
                // or null, which the OneDrive and SharePoint branches later replace with the job's
                // sender address.
                emailId = emailAddress ?? await this.GetEmailIdFromSession(assetId);
                // Customer and session are both keyed by the asset id of the scanning device, so
                // the same assetId must identify the device for all later calls.
                Guid customerId = await _customerIdResolver.CustomerIdFromAssetIdAsync(assetId);
                ISession session = await _sessionService.GetSessionAsync(assetId);
                // The document count is carried as text, for example three base64 entries give
                // "3", and the same string feeds both the page counter and telemetry.
                var docCountText = scanJobData.fileStreamList.Count.ToString();
                var destText = scanJobData.destinationType.ToString();
                // Only the first document is decoded, and only for page counting; the full list is
                // passed on undecoded. An empty list throws here and text that is not valid base64
                // throws FormatException, and the generic catch below logs and rethrows either
                // one.
                Byte[] streamBytes = Convert.FromBase64String(scanJobData.fileStreamList[0]);
                string fileFormat = scanJobData.fileFormat.ToString();

                // A caller-supplied token string is wrapped into an AccessToken; without one the
                // session must have a user, or the dereference throws and the job fails through
                // the generic catch.
                var accessToken = (token != null) ? new Evritro.Rest.AccessToken { AccessToken = token } : session.User.AccessToken;
                // The page count comes from the first document's bytes and format plus the
                // document count, so with several documents the first one is the only content
                // inspected.
                string pageCount = _pageCountHelper.GetPageCountFromData(streamBytes, fileFormat, docCountText);
                // The vendor falls back to Vendor.None instead of failing, so telemetry still has
                // a value when the session has no device.
                Vendor vendor = GetVendorFromSession(session);
                // <summary>Scan to OneDrive</summary>
                if (scanJobData.destinationType.Equals(DestinationType.OneDrive))
                {
                    _logger.Runtime.LogVerbose(Vendor.None,
                            "[ScannedDataService.ProcessScannedData]upload the scan doc on one drive");
                    // The token is fetched before the email fallback and before telemetry, so a
                    // failed token exchange stops the OneDrive route before anything is counted or
                    // uploaded.
                    ExternalAccessToken office365Token = await GetOffice365Token(accessToken, ResourceTypeOneDrive);
                    // Both null and empty session results fall back to the job's sender address;
                    // emailData must be present here, because this path reads it without a null
                    // check.
                    if (string.IsNullOrEmpty(emailId))
                    {
                        emailId = scanJobData.emailData.fromAddress;
                        _logger.Runtime.LogVerbose(Vendor.None,
                            "[ScannedDataService.ProcessScannedData] Failed to retrieve email ID from session, using email from scanJobData.");
                    }
                    _logger.Runtime.LogVerbose(Vendor.None, "[ScannedDataService.ProcessScannedData] Email id:" + emailId);

                    // Telemetry is posted before the upload, so an upload that fails afterwards is
                    // still recorded as a scan job event.
                    await _scanTelemetryHelper.PostScanJobEventAsync(docCountText, pageCount, DestinationType.OneDrive, vendor, customerId);
                    // The full base64 list goes to the handler together with the user token,
                    // customer and asset, and the target folder comes from oneDriveData.
                    await _scanToOneDriveHandler.UploadScanToOneDriveDocuments(office365Token, scanJobData.fileStreamList, emailId, scanJobData.oneDriveData.folderId, scanJobData.fileName, accessToken, customerId, assetId);

                    _logger.Runtime.LogVerbose(Vendor.None,
                            "[ScannedDataService.ProcessScannedData] upload the scan doc on one drive");
                    return;
                }

                // <summary>Scan to email</summary>
                else if (scanJobData.destinationType.Equals(DestinationType.Email))
                {
                    _logger.Runtime.LogVerbose(Vendor.None,
                        "[ScannedDataService.ProcessScannedData] share scanned doc on e-mail");
                    // Settings are looked up per customer and device, so two devices of one
                    // customer can use different email transports.
                    var scanToEmailSettings = await _sppSettingsService.GetScanToEmailSettingsAsync(customerId, assetId);
                    // Posted before the transport is chosen, so it is recorded even if token
                    // retrieval or sending fails later.
                    await _scanTelemetryHelper.PostScanJobEventAsync(docCountText, pageCount, DestinationType.Email, vendor, customerId);

                    // Office365EmailEnabled is read through .Value, so a setting left unset throws
                    // InvalidOperationException and the job fails through the generic catch
                    // instead of falling back to SMTP.
                    if (scanToEmailSettings.Office365EmailEnabled.Value)
                    {
                        _logger.Runtime.LogVerbose(Vendor.None,
                            "[ScannedDataService.ProcessScannedData] Microsoft 365 enabled.");
                        ExternalAccessToken office365Token = await GetOffice365Token(accessToken, ResourceTypeEmail);
                        // The Graph route needs an email-scoped Microsoft 365 token; the SMTP
                        // route below needs no token at all.
                        await _scanToEmailGraphService.SendEmailAsync(assetId, customerId, scanJobData, office365Token);
                    }
                    else
                    {
                        _logger.Runtime.LogVerbose(Vendor.None,
                            "[ScannedDataService.ProcessScannedData] SMTP enabled.");
                        await _scanToEmailSMTPService.SendEmailAsync(assetId, customerId, scanJobData);
                    }

                    return;
                }

                // <summary>Scan to share point</summary>
                else if (scanJobData.destinationType.Equals(DestinationType.SharePoint))
                {
                    _logger.Runtime.LogVerbose(Vendor.None,
                        "[ScannedDataService.ProcessScannedData] upload the scan doc on share point");
                    await _scanTelemetryHelper.PostScanJobEventAsync(docCountText, pageCount, DestinationType.SharePoint, vendor, customerId);
                    // Unlike the OneDrive branch, telemetry is posted before the token exchange
                    // here, so a failed exchange still leaves a recorded event.
                    ExternalAccessToken office365Token = await GetOffice365Token(accessToken, ResourceTypeSharePoint);
                    if (string.IsNullOrEmpty(emailId))
                    {
                        emailId = scanJobData.emailData.fromAddress;
                        _logger.Runtime.LogVerbose(Vendor.None,
                            "[ScannedDataService.ProcessScannedData] Failed to retrieve email ID from session, using email from scanJobData.");
                    }

                    // SharePoint uploads go through the OneDrive handler, with the site id from
                    // sharePointData added to the folder id.
                    await _scanToOneDriveHandler.UploadScanToSharePointDocuments(office365Token, scanJobData.fileStreamList, emailId, scanJobData.sharePointData.folderId, scanJobData.sharePointData.siteId, scanJobData.fileName, accessToken, customerId, assetId);
                    return;
                }

                // <summary>Scan to Network Folder</summary>
                else if (scanJobData.destinationType.Equals(DestinationType.NetworkFolder))
                {
                    _logger.Runtime.LogVerbose(Vendor.None,
                        "[ScannedDataService.ProcessScannedData] upload scanned file to network folder");
                    await _scanTelemetryHelper.PostScanJobEventAsync(docCountText, pageCount, DestinationType.NetworkFolder, vendor, customerId);
                    // A fresh handler is built from the factory for the resolved customer on every
                    // call, and the raw job is passed along with the possibly empty email id.
                    await _scanToNetworkHandlerFactory(customerId).UploadNewFile(scanJobData, accessToken, customerId, assetId, emailId);
                    return;
                }

                // <summary>Scan to Fax</summary>
                else if (scanJobData.destinationType.Equals(DestinationType.Fax))
                {
                    _logger.Runtime.LogVerbose(Vendor.None,
                        "[ScannedDataService.ProcessScannedData] share scanned doc on fax");
                    // Fax delivery needs neither a Microsoft 365 token nor the email id; only the
                    // customer, job and asset are passed.
                    await _scanToFaxService.SendFaxAsync(customerId, scanJobData, assetId);
                    return;
                }

                // <summary> UnknownDestination </summary>
                else
                {
                    // An unmatched destination returns normally without throwing, so the caller
                    // cannot tell it apart from a successful delivery.
                    _logger.Runtime.LogVerbose(Vendor.None,
                        "[ScannedDataService.ProcessScannedData] no destination found for upload");
                    return;
                }
            }
            catch (OutOfMemoryException ex)
            {
                // Only the message is logged for out-of-memory, and a bare throw rethrows the
                // original exception with its stack trace intact.
                _logger.Runtime.LogError(Vendor.None,
                    "[ScannedDataService.ProcessScannedData] OutOfMemoryException: " + ex.Message);
                throw;
            }
            catch (Exception ex)
            {

                // The whole exception, stack trace included, is written to the log before it is
                // rethrown unchanged.
                _logger.Runtime.LogError(Vendor.None,
                    $"[{nameof(ScannedDataService)}.{nameof(ProcessScannedData)}] exception in ScannedDataService " + ex);
                throw;
            }
        }

        /// <summary>
        /// Processes scanned data using temporary file storage (reduced memory footprint)
        /// </summary>
        public async Task ProcessScannedDataWithFiles(ScannedResponse scanJobData, Guid assetId,
            List<string> tempFilePaths, string token = null, string emailAddress = null, IScanToNetworkHandler networkHandler = null)
        {
            // The null-conditional count only protects this log line; a null list still fails
            // further down, when its Count is read.
            _logger.Runtime.LogVerbose(Vendor.None,
                $"[{nameof(ScannedDataService)}.{nameof(ProcessScannedDataWithFiles)}] Called with {tempFilePaths?.Count ?? 0} temp file paths for destination: {scanJobData.destinationType}");

            // These are declared outside the try so the failure handler can still use whatever was
            // resolved before the error: an empty customer id, the caller's email address and no
            // token if resolution failed early.
            Guid customerId = Guid.Empty;
            string emailId = emailAddress;
            Evritro.Rest.AccessToken accessToken = null;

            try
            {
                emailId = emailAddress ?? await this.GetEmailIdFromSession(assetId);
                customerId = await _customerIdResolver.CustomerIdFromAssetIdAsync(assetId);
                ISession session = await _sessionService.GetSessionAsync(assetId);
                // The document count is the number of temporary files, so one file per document is
                // assumed; a null list throws here and reaches the notification handler.
                string docCountText = tempFilePaths.Count.ToString();
                string destText = scanJobData.destinationType.ToString();
                string fileFormat = scanJobData.fileFormat.ToString();

                accessToken = (token != null) ? new Evritro.Rest.AccessToken { AccessToken = token } : session.User.AccessToken;
                
                // As in the in-memory path, only the first file is inspected for the page count,
                // and an empty path list throws here.
                string pageCount = await _pageCountHelper.GetPageCountFromTempFileAsync(tempFilePaths[0], fileFormat, docCountText);
                Vendor vendor = GetVendorFromSession(session);

                // Process based on destination type
                switch (scanJobData.destinationType)
                {
                    // Each destination has its own helper that posts telemetry and streams from
                    // temporary storage; they take the same shared values in slightly different
                    // sets.
                    case DestinationType.Email:
                        await ProcessEmailWithFiles(scanJobData, assetId, customerId, tempFilePaths,
                            accessToken, docCountText, pageCount, vendor);
                        break;

                    case DestinationType.OneDrive:
                        await ProcessOneDriveWithFiles(scanJobData, assetId, customerId, tempFilePaths,
                            accessToken, emailId, docCountText, pageCount, vendor);
                        break;

                    case DestinationType.SharePoint:
                        await ProcessSharePointWithFiles(scanJobData, assetId, customerId, tempFilePaths,
                            accessToken, emailId, docCountText, pageCount, vendor);
                        break;

                    case DestinationType.NetworkFolder:
                        await ProcessNetworkFolderWithFiles(scanJobData, assetId, customerId, tempFilePaths,
                            accessToken, emailId, docCountText, pageCount, vendor, networkHandler);
                        break;

                    case DestinationType.Fax:
                        await ProcessFaxWithFiles(scanJobData, assetId, customerId, tempFilePaths,
                            docCountText, pageCount, vendor);
                        break;

                    // An unknown destination is logged as an error but not thrown, so no failure
                    // notification goes out and the call completes normally.
                    default:
                        _logger.Runtime.LogError(Vendor.None,
                            $"[{nameof(ScannedDataService)}.{nameof(ProcessScannedDataWithFiles)}] Unknown destination type: {destText}");
                        break;
                }
            }
            catch (OutOfMemoryException ex)
            {
                // Out-of-memory is rethrown without the notification attempt, which would need
                // still more allocation.
                _logger.Runtime.LogError(Vendor.None,
                    $"[{nameof(ScannedDataService)}.{nameof(ProcessScannedDataWithFiles)}] OutOfMemoryException: {ex.Message}");
                throw;
            }
            catch (MaximumFileSizeExceedException ex)
            {
                // Size-limit failures are also rethrown without the generic delivery-failure
                // email, so any notice to the user about them is left to the caller.
                _logger.Runtime.LogError(Vendor.None,
                    $"[{nameof(ScannedDataService)}.{nameof(ProcessScannedDataWithFiles)}] File size exceeded: {ex.Message}");
                throw;
            }
            catch (Exception ex)
            {
                // Notify user of delivery failure
                try
                {
                    // The customer id is resolved again only when the first attempt never
                    // finished; if resolution itself was the failure, this retry may throw and is
                    // absorbed by the inner catch.
                    if (customerId == Guid.Empty)
                    {
                        customerId = await _customerIdResolver.CustomerIdFromAssetIdAsync(assetId);
                    }
                    // The accessToken may still be null and emailId may be the caller's value or
                    // the session result, depending on how far the try block got before failing.
                    await _notificationEmailHandler.NotifyUserOnDeliveryFailureAsync(
                        customerId, assetId, emailId, scanJobData?.destinationType.ToString(), accessToken);
                }
                catch (Exception notificationEx)
                {
                    // A notification failure is logged and swallowed, so the original delivery
                    // exception is the one rethrown below.
                    _logger.Runtime.LogError(Vendor.None,
                        $"[{nameof(ScannedDataService)}.{nameof(ProcessScannedDataWithFiles)}] Failed to send delivery failure notification email: {notificationEx.Message}");
                }
                
                // Logged after the notification attempt; the bare throw keeps the original
                // exception and stack trace for the caller.
                _logger.Runtime.LogError(Vendor.None,
                    $"[{nameof(ScannedDataService)}.{nameof(ProcessScannedDataWithFiles)}] exception: {ex}");
                throw;
            }
        }

        /// <summary>
        /// Chooses Graph or SMTP from the customer's scan-to-email settings; telemetry is posted
        /// after the settings load but before sending, so a failed send is still counted.
        /// </summary>
        private async Task ProcessEmailWithFiles(ScannedResponse scanJobData, Guid assetId, Guid customerId,
            List<string> tempFilePaths, Evritro.Rest.AccessToken accessToken, string documentCount,
            string pageCount, Vendor vendor)
        {
            _logger.Runtime.LogVerbose(Vendor.None,
                $"[{nameof(ScannedDataService)}.{nameof(ProcessEmailWithFiles)}] Processing SCAN_TO_EMAIL with file storage");

            var scanToEmailSettings = await _sppSettingsService.GetScanToEmailSettingsAsync(customerId, assetId);
            await _scanTelemetryHelper.PostScanJobEventAsync(documentCount, pageCount, DestinationType.Email, vendor, customerId);

            // As in the in-memory path, an unset Office365EmailEnabled throws instead of selecting
            // SMTP.
            if (scanToEmailSettings.Office365EmailEnabled.Value)
            {
                _logger.Runtime.LogVerbose(Vendor.None,
                    $"[{nameof(ScannedDataService)}.{nameof(ProcessEmailWithFiles)}] Microsoft 365 email - using native stream-based upload");
                
                ExternalAccessToken office365Token = await GetOffice365Token(accessToken, ResourceTypeEmail);
                
                // Use stream-based method - streams directly from temp file storage
                await _scanToEmailGraphService.SendEmailFromStreamsAsync(assetId, customerId,
                    scanJobData, office365Token, tempFilePaths);
            }
            else
            {
                _logger.Runtime.LogVerbose(Vendor.None,
                    $"[{nameof(ScannedDataService)}.{nameof(ProcessEmailWithFiles)}] SMTP email - using seekable stream-based approach");
                
                // Get streams over the temp files for SMTP
                var streams = await _tempFileService.ReadFilesAsStreamsAsync(tempFilePaths);
                // The streams opened for SMTP belong to this method, so they are disposed here
                // whether or not sending succeeds.
                try
                {
                    await _scanToEmailSMTPService.SendEmailFromStreamsAsync(assetId, customerId,
                        scanJobData, streams);
                }
                finally
                {
                    // Each stream is disposed in its own try so one failing Dispose cannot leave
                    // the rest open; null entries are skipped.
                    foreach (var stream in streams)
                    {
                        try { stream?.Dispose(); } catch { /* ignore */ }
                    }
                }
            }
        }

        /// <summary>
        /// Same order as the in-memory OneDrive route: telemetry, token, email fallback, upload.
        /// </summary>
        private async Task ProcessOneDriveWithFiles(ScannedResponse scanJobData, Guid assetId, Guid customerId,
            List<string> tempFilePaths, Evritro.Rest.AccessToken accessToken, string emailId,
            string documentCount, string pageCount, Vendor vendor)
        {
            _logger.Runtime.LogVerbose(Vendor.None,
                $"[{nameof(ScannedDataService)}.{nameof(ProcessOneDriveWithFiles)}] Processing SCAN_TO_ONEDRIVE with native stream upload");

            await _scanTelemetryHelper.PostScanJobEventAsync(documentCount, pageCount, DestinationType.OneDrive, vendor, customerId);
            ExternalAccessToken office365Token = await GetOffice365Token(accessToken, ResourceTypeOneDrive);

            if (string.IsNullOrEmpty(emailId))
            {
                // The null-conditional read lets a job without emailData go ahead with a null
                // email id, where the in-memory path would throw.
                emailId = scanJobData.emailData?.fromAddress;
                _logger.Runtime.LogVerbose(Vendor.None,
                    $"[{nameof(ScannedDataService)}.{nameof(ProcessOneDriveWithFiles)}] Using email from scanJobData: {emailId}");
            }

            // Use native stream-based upload from the temp files
            _logger.Runtime.LogVerbose(Vendor.None,
                $"[{nameof(ScannedDataService)}.{nameof(ProcessOneDriveWithFiles)}] Using native stream-based upload - files will be chunked from encrypted storage");
            // The handler receives the temporary file service and opens the files itself; unlike
            // the in-memory route, no user token, customer or asset id is passed.
            await _scanToOneDriveHandler.UploadScanToOneDriveDocumentsFromStreams(
                office365Token, tempFilePaths, emailId,
                scanJobData.oneDriveData.folderId, scanJobData.fileName, _tempFileService);
        }

        /// <summary>
        /// Mirrors the OneDrive helper, with a SharePoint-scoped token and the site id added to the
        /// upload call.
        /// </summary>
        private async Task ProcessSharePointWithFiles(ScannedResponse scanJobData, Guid assetId, Guid customerId,
            List<string> tempFilePaths, Evritro.Rest.AccessToken accessToken, string emailId,
            string documentCount, string pageCount, Vendor vendor)
        {
            _logger.Runtime.LogVerbose(Vendor.None,
                $"[{nameof(ScannedDataService)}.{nameof(ProcessSharePointWithFiles)}] Processing SCAN_TO_SHAREPOINT with native stream upload");

            await _scanTelemetryHelper.PostScanJobEventAsync(documentCount, pageCount, DestinationType.SharePoint, vendor, customerId);
            ExternalAccessToken office365Token = await GetOffice365Token(accessToken, ResourceTypeSharePoint);

            if (string.IsNullOrEmpty(emailId))
            {
                // As in the OneDrive helper, a missing emailData yields a null email id rather
                // than an exception.
                emailId = scanJobData.emailData?.fromAddress;
                _logger.Runtime.LogVerbose(Vendor.None,
                    $"[{nameof(ScannedDataService)}.{nameof(ProcessSharePointWithFiles)}] Using email from scanJobData: {emailId}");
            }

            // Use native stream-based upload from the temp files
            _logger.Runtime.LogVerbose(Vendor.None,
                $"[{nameof(ScannedDataService)}.{nameof(ProcessSharePointWithFiles)}] Using native stream-based upload - files will be chunked from encrypted storage");
            await _scanToOneDriveHandler.UploadScanToSharePointDocumentsFromStreams(
                office365Token, tempFilePaths, emailId,
                scanJobData.sharePointData.folderId, scanJobData.sharePointData.siteId,
                scanJobData.fileName, _tempFileService);
        }

        /// <summary>
        /// The optional networkHandler lets the caller supply a handler it already holds; otherwise
        /// one is built for the customer as in the in-memory path.
        /// </summary>
        private async Task ProcessNetworkFolderWithFiles(ScannedResponse scanJobData, Guid assetId, Guid customerId,
            List<string> tempFilePaths, Evritro.Rest.AccessToken accessToken, string emailId,
            string documentCount, string pageCount, Vendor vendor, IScanToNetworkHandler networkHandler = null)
        {
            _logger.Runtime.LogVerbose(Vendor.None,
                $"[{nameof(ScannedDataService)}.{nameof(ProcessNetworkFolderWithFiles)}] Processing SCAN_TO_NETWORK with stream-based upload");

            await _scanTelemetryHelper.PostScanJobEventAsync(documentCount, pageCount, DestinationType.NetworkFolder, vendor, customerId);

            // Use native stream-based upload from the temp files
            _logger.Runtime.LogVerbose(Vendor.None,
                $"[{nameof(ScannedDataService)}.{nameof(ProcessNetworkFolderWithFiles)}] Using native stream-based network folder upload");
            // The supplied handler takes precedence over the factory, and the temporary file
            // service is passed so the handler opens the files itself.
            await (networkHandler ?? _scanToNetworkHandlerFactory(customerId)).UploadNewFileFromStreams(scanJobData,
                tempFilePaths, accessToken, customerId, assetId, emailId, _tempFileService);
        }

        /// <summary>
        /// Unlike the in-memory fax route, this one posts a telemetry event before sending.
        /// </summary>
        private async Task ProcessFaxWithFiles(ScannedResponse scanJobData, Guid assetId, Guid customerId,
            List<string> tempFilePaths, string documentCount, string pageCount, Vendor vendor)
        {
            _logger.Runtime.LogVerbose(Vendor.None,
                $"[{nameof(ScannedDataService)}.{nameof(ProcessFaxWithFiles)}] Processing SCAN_TO_FAX with stream-based approach");

            await _scanTelemetryHelper.PostScanJobEventAsync(documentCount, pageCount, DestinationType.Fax, vendor, customerId);

            // Use native stream-based fax sending from the temp files
            _logger.Runtime.LogVerbose(Vendor.None,
                $"[{nameof(ScannedDataService)}.{nameof(ProcessFaxWithFiles)}] Using native stream-based fax sending");
            // Fax sending gets the raw path list and reads the files through its own service,
            // since no temporary file service is passed here.
            await _scanToFaxService.SendFaxFromStreamsAsync(customerId, scanJobData, assetId, tempFilePaths);
        }

        /// <summary>
        /// Retrieves an Office 365 token for the specified resource type.
        /// </summary>
        /// <param name="accessToken">The user's access token</param>
        /// <param name="resourceType">The resource type (email, onedrive, sharepoint)</param>
        /// <returns>External access token</returns>
        /// <exception cref="InvalidOperationException">Thrown when no token is returned</exception>
        private async Task<ExternalAccessToken> GetOffice365Token(Evritro.Rest.AccessToken accessToken, string resourceType)
        {
            // Every failure leaves this method wrapped: HttpRequestException stays an
            // HttpRequestException, out-of-memory is rethrown as is, and anything else, including
            // the null-token case below, becomes a plain Exception whose inner exception is the
            // original.
            try
            {
                _logger.Runtime.LogVerbose(Vendor.None,
                    $"[{nameof(ScannedDataService)}.{nameof(GetOffice365Token)}] Attempting to retrieve Office 365 token for resource: {resourceType}");
                // The resource string picks which Microsoft 365 service the returned token works
                // with; the user token is exchanged for an external token.
                var office365Token = await _office365TokenService.GetOffice365TokenAsync(accessToken, resourceType);
                // A null result is turned into an exception so callers never go on to deliver with
                // a null Microsoft 365 token.
                if (office365Token == null)
                {
                    _logger.Runtime.LogError(Vendor.None,
                        $"[{nameof(ScannedDataService)}.{nameof(GetOffice365Token)}] Failed to retrieve Office 365 token for resource {resourceType}");
                    throw new InvalidOperationException($"[{nameof(ScannedDataService)}.{nameof(GetOffice365Token)}] Failed to retrieve Office 365 token for resource {resourceType}.");
                }
                _logger.Runtime.LogVerbose(Vendor.None,
                        $"Successfully retrieved Office 365 token for resource {resourceType}");
                return office365Token;
            }
            catch (OutOfMemoryException ex)
            {
                _logger.Runtime.LogError(Vendor.None,
                    $"[{nameof(ScannedDataService)}.{nameof(GetOffice365Token)}] OutOfMemoryException: {ex.Message}");
                throw;
            }
            catch (HttpRequestException ex)
            {
                _logger.Runtime.LogError(Vendor.None,
                    $"[{nameof(ScannedDataService)}.{nameof(GetOffice365Token)}] HTTP request failed while retrieving Office 365 token for resource {resourceType}: {ex.Message}", ex);
                // The new exception keeps the original as its inner exception, so the underlying
                // HTTP error stays visible to callers.
                throw new HttpRequestException($"[{nameof(ScannedDataService)}.{nameof(GetOffice365Token)}] HTTP error while retrieving Office 365 token for resource {resourceType}.", ex);
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.None,
                    $"[{nameof(ScannedDataService)}.{nameof(GetOffice365Token)}] Unexpected error occurred while retrieving Office 365 token for resource {resourceType}: {ex.Message}", ex);
                // This catch also receives the InvalidOperationException thrown above for a null
                // token, so callers see it as the inner exception of a general Exception.
                throw new Exception($"[{nameof(ScannedDataService)}.{nameof(GetOffice365Token)}] An unexpected error occurred while retrieving the Office 365 token for resource {resourceType}.", ex);
            }
        }

        /// <summary>
        /// Asynchronously retrieves the email ID associated with the specified asset ID.
        /// </summary>
        /// <param name="assetId">The unique identifier of the scanning device or source.</param>
        /// <returns>The email ID associated with the asset ID, or an empty string if none is found.</returns>
        private async Task<string> GetEmailIdFromSession(Guid assetId)
        {
            // A missing session returns an empty string and logs nothing; a session without a user
            // returns an empty string and logs an error.
            ISession session = await _sessionService.GetSessionAsync(assetId);
            string emailId = "";
            if (session != null)
            {
                if (session.User != null)
                {
                    emailId = session.User.EmailAddress;
                }
                // The username is used only when there is no email address, and only if it looks
                // like an email address.
                if ((emailId == "" || emailId == null) && session.User != null && session.User.Username != null)
                {
                    string pattern = @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z";
                    // The pattern is anchored at both ends and ignores case, so the whole username
                    // must be a single address; a bare account name without an @ and domain does
                    // not match, and emailId stays as it was.
                    bool isFromEmailAddress = Regex.IsMatch(session.User.Username, pattern, RegexOptions.IgnoreCase);
                    if (isFromEmailAddress == true)
                    {
                        emailId = session.User.Username;
                    }
                }

                // Both the empty string and null count as "not found"; the value is still returned
                // as it is, so callers can receive either one.
                if (emailId == null || emailId == "")
                {
                    _logger.Runtime.LogError(Vendor.None,
                    "[ScannedDataService.ProcessScannedData] Unable to detect email id");
                }
            }
            return emailId;
        }

        /// <summary>
        /// Used only for telemetry, so it never throws: a missing session or device, or any
        /// exception while reading them, yields Vendor.None.
        /// </summary>
        private Vendor GetVendorFromSession(ISession session)
        {
            try
            {
                // Both null checks come before the property read, so a session without a device
                // takes the Vendor.None fallback below.
                if (session != null && session.Device != null)
                {
                    return session.Device.Vendor;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so a failed vendor lookup cannot stop
                // a delivery.
                _logger.Runtime.LogError(Vendor.None,
                    $"[{nameof(ScannedDataService)}.{nameof(GetVendorFromSession)}] exception in GetVendorFromSession " + ex);
            }
            return Vendor.None;
        }
    }

}
