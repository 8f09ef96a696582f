/*
 * Sends a finished scan job to one destination chosen by its destination type: a OneDrive upload,
 * an e-mail, or a SharePoint upload. If the type matches none of these, it only logs. The customer
 * id is resolved from the device asset id first. It is then given to the e-mail service, or to a
 * factory that builds the upload service used for both OneDrive and SharePoint. For the two
 * uploads, the owner's address comes from the device session, or from the scan's sender address
 * when the session yields none. Every failure is logged here and never reaches the caller.
 */
namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    using System;
    using System.Net.Http;
    using System.Threading.Tasks;
    using global::Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
    using global::Mps.Client.Mfp.Service.Commons.Interfaces;
    using global::Mps.Client.Mfp.Service.Commons.ScanToEmail.Implementation;
    using global::Mps.Client.Mfp.Service.Commons.ScanToEmail.Interfaces;
    using global::Mps.Client.Mfp.Service.Commons.ScanToOneDrive.Interfaces;
    using global::Evritro.Mfp.Services.Lib.Session.Interfaces;
    using ElteLix.Mps.Client.Mfp.Interfaces;
    using Constant=ElteLix.Mps.Client.Mfp.Constants;
    using System.Text.RegularExpressions;
    /// <summary>
    /// responsible for handling external uploading of documents
    /// </summary>
    public class ScannedDataHandler : IScannedDataHandler
    {
        private readonly ILogProvider _logger;
        private readonly ICustomerIdResolver _customerIdResolver;
        private readonly IScanToEmailService _scanToEmailService;
        private readonly HttpClientHandler _httpClientHandler;
        private readonly ISppSettingsService _sppSettingsService;
        private readonly ISessionService _sessionService;
        /// <summary>
        /// Builds an upload service for a given customer id; a new instance is requested on every
        /// OneDrive or SharePoint job.
        /// </summary>
        private readonly Func<Guid, IScanToOneDriveService> _scanToOneDriveServiceFactory;


        /// <summary>
        /// constructor to initialize services
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="customerIdResolver"></param>
        /// <param name="scanToEmailService"></param>
        /// <param name="sessionService"></param>
        /// <param name="sppSettingsService"></param>
        /// <param name="httpClientHandler"></param>
        /// <param name="scanToOneDriveServiceFactory"></param>
        public ScannedDataHandler(
            ILogProvider logger,
            ICustomerIdResolver customerIdResolver, 
            IScanToEmailService scanToEmailService, 
            ISessionService sessionService, 
            ISppSettingsService sppSettingsService, 
            HttpClientHandler httpClientHandler,
            Func<Guid, IScanToOneDriveService> scanToOneDriveServiceFactory )
        {
            _logger = logger;
            _customerIdResolver = customerIdResolver;
            _scanToEmailService = scanToEmailService;

            _sessionService = sessionService;
            _sppSettingsService = sppSettingsService;
            _httpClientHandler = httpClientHandler;
            _scanToOneDriveServiceFactory = scanToOneDriveServiceFactory;
        }

        /// <summary>
        /// method to call in communicating service for external upload of documents 
        /// </summary>
        /// <param name="scanJobData"></param>
        /// <param name="assetId"></param>
        public async void ScannedDataService(ScannedResponse scanJobData, Guid assetId)
        {
            _logger.Runtime.Log(Constant.Vendor.DradeVio, "[ScannedDataHandler.ScannedDataService] Called ScannedDataService");
            // Because the method is async void, the caller cannot await it or see its exceptions,
            // so this try/catch is the only place where resolver, session and upload failures are
            // handled.
            try
            {
                // Resolved before the destination checks, so a resolver failure stops every
                // branch, including the one for an unknown destination.
                var customerId = await _customerIdResolver.CustomerIdFromAssetIdAsync(assetId);
                string emaildId;
                // Each matching branch returns, so at most one destination is served per call.
                if (scanJobData.destinationType.Equals(DestinationType.SCAN_TO_ONEDRIVE))
                {
                    _logger.Runtime.Log(Constant.Vendor.DradeVio, "[ScannedDataHandler.ScannedDataService]upload the scan doc on one drive");
                    // Yields an empty string when there is no session or no user, and possibly
                    // null when the user has no address; the check below covers both.
                    emaildId = await GetEmailIdFromSession(assetId);
                    if(string.IsNullOrEmpty(emaildId))
                    {
                        // The sender address from the scan's e-mail data is the fallback owner for
                        // the upload.
                        emaildId = scanJobData.emailData.fromAddress;
                        _logger.Runtime.LogError(Constant.Vendor.DradeVio, "[ScannedDataHandler.ScannedDataService]upload the scan part : session is null, not able to get email id");
                    }
                    _logger.Runtime.LogVerbose(Constant.Vendor.DradeVio, "[ScannedDataHandler.ScannedDataService] Email id:" + emaildId);
                    // Created only after the owner address is settled, for the customer resolved
                    // above.
                    var scanToOneDriveServiceInstance = _scanToOneDriveServiceFactory(customerId);
                    // The OneDrive upload takes the scan's file name, unlike the SharePoint call,
                    // which passes the file format.
                    await scanToOneDriveServiceInstance.UploadScanToOneDriveDocuments(scanJobData.fileStreamList, emaildId, scanJobData.oneDriveData.folderId, scanJobData.fileName);
                    _logger.Runtime.Log(Constant.Vendor.DradeVio, "[ScannedDataHandler.ScannedDataService]upload the scan doc on one drive");
                    return;
                }
                if (scanJobData.destinationType.Equals(DestinationType.SCAN_TO_EMAIL))
                {
                    _logger.Runtime.Log(Constant.Vendor.DradeVio, "[ScannedDataHandler.ScannedDataService] share scanned doc on e-mail");
                    // The e-mail branch needs no session lookup; the service receives the whole
                    // scan data with the customer id.
                    await _scanToEmailService.SendEmailAsync(customerId, scanJobData);
                    return;
                }
                if (scanJobData.destinationType.Equals(DestinationType.SCAN_TO_SHAREPOINT))
                {
                    _logger.Runtime.Log(Constant.Vendor.DradeVio, "[ScannedDataHandler.ScannedDataService]upload the scan doc on share point");
                    emaildId = await GetEmailIdFromSession(assetId);
                    if (string.IsNullOrEmpty(emaildId))
                    {
                        emaildId = scanJobData.emailData.fromAddress;
                        _logger.Runtime.LogError(Constant.Vendor.DradeVio, "[ScannedDataHandler.ScannedDataService]upload the scan part : session is null, not able to get email id");
                    }
                    var scanToOneDriveServiceInstance = _scanToOneDriveServiceFactory(customerId);
                    // Uses the same service as OneDrive, but targets a site id plus a folder id
                    // and passes the file format instead of a file name.
                    await scanToOneDriveServiceInstance.UploadScanToSharePointDocuments(scanJobData.fileStreamList, emaildId, scanJobData.sharePointData.folderId, scanJobData.sharePointData.siteId, scanJobData.fileFormat);
                    return;
                }
                // Reached for any other destination type: nothing is uploaded and no exception is
                // raised.
                _logger.Runtime.Log(Constant.Vendor.DradeVio, "[ScannedDataHandler.ScannedDataService] no destination found for upload");
            }
            catch (Exception exception)
            {
                _logger.Runtime.LogError(Constant.Vendor.DradeVio, $"[{nameof(ScannedDataHandler)}.{nameof(ScannedDataService)}] exception in ScannedDataHandler {exception}");
            }
        }

        /// <summary>
        /// method to get logged in person email id
        /// </summary>
        /// <param name="assetId"></param>
        /// <returns></returns>
        private async Task<string> GetEmailIdFromSession(Guid assetId)
        {
            // Session state is keyed by the same asset id that identifies the device sending the
            // scan.
            var session = await _sessionService.GetSessionAsync(assetId);
            // Starts empty so that a missing session or user returns an empty string rather than
            // null.
            var emailId = "";
            if(session != null)
            {
                if (session.User != null)
                {
                    emailId = session.User.EmailAddress;
                }
                // The username is tried only when the user exists but has no stored e-mail
                // address.
                if ((emailId == "" || emailId == null) && session.User != null)
                {
                    // The pattern is anchored at both ends and ignores case, so the username is
                    // accepted only when the whole of it is a single e-mail address. A plain login
                    // name with no at-sign and dotted domain leaves the result empty.
                    var match = Regex.IsMatch(session.User.Username,
                                              "\\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\\Z",
                                              RegexOptions.IgnoreCase);
                    if (match)
                    {
                        emailId = session.User.Username;
                    }
                }
                // The error is logged only when a session existed; a missing session returns empty
                // without logging here.
                if(emailId == null || emailId == "")
                {
                    _logger.Runtime.LogError(Constant.Vendor.Unknown, "[ScannedDataHandler.ScannedDataService] Unable to detect email id");
                }
            }
            // Callers treat null and empty alike and fall back to the scan's sender address.
            return emailId;
        }
    }
}
