/*
 * Exposes three HTTP endpoints under api/scan that read scan capabilities, validate a scan ticket
 * and run a scan job on a Solvimex device through the injected SDK service. Each endpoint first
 * points the SDK at the device address and callback URL, then opens the scanner-service and
 * event-source clients, makes one SDK call, closes both clients and maps the outcome to an HTTP
 * status. A completed scan job then opens the subscription-manager client, fetches the scanned
 * pages, Base64-encodes them into an instance list and hands them to SendScannedFile. The
 * client-opening helpers log exceptions and return false, so a failed open ends in a 400 response
 * rather than an escaping exception.
 */
using Autofac.Integration.WebApi;
using Mps.Client.Mfp.SecureJobIndexerProxy.DTOs;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons;
using Mps.Client.Mfp.Service.Commons.Exceptions;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Model;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.DTOs;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.Interfaces;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using MpsClient.Solvimex.WebApi.Models;
using Newtonsoft.Json;
using ElteLix.Mps.Client.Mfp;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Exceptions;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Rest;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using System.Web.Script.Serialization;
using Solvimex.Sdk.Interfaces;
using Solvimex.Sdk.Model;
using Solvimex.Sdk.ScanService;

namespace Mps.Client.Mfp.Solvimex.Auth.WebApi.Controllers
{
    [RoutePrefix("api/scan")]
    public partial class SolvimexScanController : ApiController
    {
        #region Constructor
        private const string ContentTypeJson = "application/json";
        private const string ReplyToHeaderName = "ReplyTo";
        private const string ReplyToHeaderValue = "Anonymous";
        private readonly ILogProvider _logger;
        private readonly IOwinWebApiIpAddressResolver _ipAddressResolver;
        private readonly ISolvimexSdkService _solvimexSdkService;
        private readonly IWebEnvironment _webEnvironment;
        private readonly IScannedDataService _scannedDataService;
        private readonly INotificationEmailHandler _notificationEmailHandler;
        private readonly ICustomerIdResolver _customerIdResolver;
        /// <summary>
        /// Several providers may be registered; SaveUserMetadataInfo uses the first one that
        /// reports support for the Solvimex vendor.
        /// </summary>
        private readonly IEnumerable<IVendorSpecificUserMetadataProvider> _vendorSpecificUserMetadataProvider;
        private ScannedResponse _scannedResponse;
        /// <summary>
        /// Holds the Base64 text of scanned pages; ScannedFile appends one entry per page before
        /// SendScannedFile is called.
        /// </summary>
        private List<string> _fileStreamList = new List<string>();

        public SolvimexScanController(ILogProvider logger, IOwinWebApiIpAddressResolver webApiIpAddressResolver, IWebEnvironment webEnvironment,
               ISolvimexSdkService solvimexSdkService, IScannedDataService scannedDataHandler, INotificationEmailHandler notificationEmailHandler,
               ICustomerIdResolver customerIdResolver, IEnumerable<IVendorSpecificUserMetadataProvider> vendorSpecificUserMetadataProvider)
        {
            _logger = logger;
            _ipAddressResolver = webApiIpAddressResolver;
            _webEnvironment = webEnvironment;
            _solvimexSdkService = solvimexSdkService;
            _scannedDataService = scannedDataHandler;
            _notificationEmailHandler = notificationEmailHandler;
            _customerIdResolver = customerIdResolver;
            _vendorSpecificUserMetadataProvider = vendorSpecificUserMetadataProvider;
        }
        #endregion Constructor

        #region public methods

        /// <summary>
        /// Get Solvimex ScanCapabilities
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("capabilities")]
        public HttpResponseMessage GetCapabilities()
        {
            String methodName = "SolvimexScanController.GetCapabilities";
            HttpResponseMessage httpResponseMessage = new HttpResponseMessage();
            // The ReplyTo header is added before the try, so every response this method returns
            // carries it, including the error ones.
            httpResponseMessage.Headers.Add(ReplyToHeaderName, ReplyToHeaderValue);
            try
            {
                SetPrinterConfig();
                // The && short-circuits: the event-source client is opened only if the
                // scanner-service client opened, and if either open fails the response becomes
                // 400.
                if (OpenScannerServiceTypeClient() && OpenEventSourceClient())
                {
                    var scanCapabilitiesResponse = _solvimexSdkService.GetScanCapabilities();
                    // When the SDK returns null, the message keeps the default HttpResponseMessage
                    // status of 200 OK and has no content.
                    if (scanCapabilitiesResponse != null)
                    {
                        httpResponseMessage.StatusCode = HttpStatusCode.OK;
                        string serializeScanCapabilityObject = JsonConvert.SerializeObject(scanCapabilitiesResponse);
                        // The object is serialized twice: JsonConvert produces JSON text, and
                        // JavaScriptSerializer then encodes that text as a JSON string literal, so
                        // a capabilities object {"x":1} is sent as the string "{\"x\":1}", which
                        // the caller must parse a second time.
                        string serializeScanCapabilityJson = new JavaScriptSerializer().Serialize(serializeScanCapabilityObject);
                        httpResponseMessage.Content = new StringContent(serializeScanCapabilityJson, Encoding.UTF8, ContentTypeJson);
                    }
                    // Both clients are closed in the reverse of the order they were opened before
                    // the success response is returned.
                    _solvimexSdkService.CloseEventSourceClient();
                    _solvimexSdkService.CloseScannerServiceTypeClient();
                    return httpResponseMessage;
                }
                else
                {
                    httpResponseMessage.StatusCode = HttpStatusCode.BadRequest;
                }
            }
            catch (Exception ex)
            {
                // On an exception the message is returned with an error status and no content.
                httpResponseMessage.StatusCode = HttpStatusCode.BadRequest;
                _logger.Runtime.LogError(Vendor.Solvimex, "[" + methodName + "] exception in GetCapabilities : " + ex.Message);
            }
            return httpResponseMessage;
        }

        /// <summary>
        /// Validate ScanConfiguration on Solvimex device.
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [Route("validate-scanTicket")]
        public HttpResponseMessage ValidateScanTicket([FromBody] string scanConfiguration, [FromUri] string assetId)
        {
            string methodName = "SolvimexScanController.ValidateScanTicket";
            // -1 matches no validation status, so if the clients cannot be opened the method falls
            // through to the 400 branch.
            int scanOptionValidationStatus = -1;
            string validOptions = string.Empty;
            try
            {
                SetPrinterConfig();
                ValidatedScanTicketResponse validatedScanTicketResponse = new ValidatedScanTicketResponse();
                if (OpenScannerServiceTypeClient() && OpenEventSourceClient())
                {
                    validatedScanTicketResponse = _solvimexSdkService.ValidateScanTicket(scanConfiguration);
                    scanOptionValidationStatus = validatedScanTicketResponse.scanOptionValidationStatus;
                    _solvimexSdkService.CloseEventSourceClient();
                    _solvimexSdkService.CloseScannerServiceTypeClient();
                }

                if (scanOptionValidationStatus == (int)ScanOptionValidationStatus.Valid)
                {
                    return ShowScanStatus(HttpStatusCode.OK, "Scan validation success");
                }
                else if (scanOptionValidationStatus == (int)ScanOptionValidationStatus.Invalid)
                {
                    // The options are copied into a list so they can be projected twice below.
                    List<InvalidScanOption> invalidScanOptions = new List<InvalidScanOption>();
                    foreach (InvalidScanOption invalidScanOption in validatedScanTicketResponse.invalidScanOptions)
                    {
                        invalidScanOptions.Add(invalidScanOption);
                    }
                    // Keys holds a JSON array of option names, and InvalidScanOptions holds a JSON
                    // object mapping each name to its validOption. Both are serialized to strings
                    // first, so they reach the caller as string fields inside the 412 body.
                    // ToDictionary throws on a repeated ScanOption, and the catch then turns that
                    // into a 400 response.
                    var serializedData = new
                    {
                        Keys = JsonConvert.SerializeObject(invalidScanOptions.Select(opt => opt.ScanOption)),
                        InvalidScanOptions = JsonConvert.SerializeObject(invalidScanOptions.ToDictionary(opt => opt.ScanOption, opt => opt.validOption))
                    };
                    return Request.CreateResponse(HttpStatusCode.PreconditionFailed, serializedData);
                }
                else
                {
                    return ShowScanStatus(HttpStatusCode.BadRequest, "Scan Validation failed.");
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Solvimex, "[" + methodName + "] exception in validate-scan-ticket : " + ex.Message);
                // The body is a newly created HttpListenerException rather than the caught
                // exception, so the caller gets no detail; the message only goes to the log.
                return Request.CreateResponse(HttpStatusCode.BadRequest, new HttpListenerException());
            }
        }

        /// <summary>
        /// API used to scan the documents from the MFP.
        /// </summary>
        /// <param name="scanConfiguration"></param>
        /// <param name="assetId"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("initialize-scan")]
        public async Task<HttpResponseMessage> InitializeScan([FromBody] string scanConfiguration, [FromUri] string assetId)
        {
            string methodName = $"{nameof(SolvimexScanController)}.{nameof(InitializeScan)}";
            var response = new ScanResponse();
            // -1 is not COMPLETED, so a failure to open the clients ends in the "Scan failed." 400
            // response.
            int scanJobStatus = -1;
            Guid scanAssetIdGuid = Guid.Empty;
            var customerId = Guid.Empty;
            string emailId = null;

            // An unparsable asset id is logged but does not stop the request; the customer lookup,
            // the email lookup and the metadata save then run with Guid.Empty.
            if (Guid.TryParse(assetId, out var parsedAssetId))
            {
                scanAssetIdGuid = parsedAssetId;
            }
            else
            {
                _logger.Runtime.LogError(Vendor.Solvimex, $"[{nameof(SolvimexScanController)}.{nameof(InitializeScan)}] Invalid GUID provided: {scanAssetIdGuid}");
            }

            try
            {
                SetPrinterConfig();

                // Retrieve customerId for limit check
                customerId = await _customerIdResolver.CustomerIdFromAssetIdAsync(scanAssetIdGuid);

                // Retrieve email id from session which will be needed in case of oversized file notification.
                emailId = await _notificationEmailHandler.GetEmailIdFromSession(scanAssetIdGuid);

                if (OpenScannerServiceTypeClient() && OpenEventSourceClient())
                {
                    response = _solvimexSdkService.StartScanJob(scanConfiguration);
                    var scanJobId = response.JobId;
                    scanJobStatus = response.JobStatus;
                    // The job id is stored as session metadata before the clients close. Failures
                    // there are logged inside SaveUserMetadataInfo and do not stop the scan.
                    await SaveUserMetadataInfo(scanAssetIdGuid, scanJobId.ToString());
                    _solvimexSdkService.CloseEventSourceClient();
                    _solvimexSdkService.CloseScannerServiceTypeClient();
                }
                // Pages are fetched only when StartScanJob reports COMPLETED. Any other status,
                // including the -1 default, returns 400.
                if (scanJobStatus == ((int)SolvimexScanJobStatus.COMPLETED))
                {
                    // SendFile throws InvalidOperationException if its clients cannot be opened,
                    // and the general catch below turns that into a 400 response.
                    await SendFile(assetId, scanConfiguration);
                    return ShowScanStatus(HttpStatusCode.OK, "Scan initialized successfully.");
                }
                else
                {
                    return ShowScanStatus(HttpStatusCode.BadRequest, "Scan failed.");
                }
            }
            catch (OutOfMemoryException e)
            {
                // customerId and emailId hold whatever was resolved before memory ran out; if that
                // happened during the lookups, Guid.Empty or null is passed instead.
                await _notificationEmailHandler.NotifyUserOnExcessFileSizeAsync(customerId, scanAssetIdGuid, emailId, null);
                _logger.Runtime.LogError(Vendor.Solvimex, $"[{methodName}] OutOfMemoryException: {e.Message}");
                return Request.CreateResponse(HttpStatusCode.RequestEntityTooLarge, "Out of memory");
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Solvimex, "[" + methodName + "] exception in InitializeScan : " + ex.Message);
                return Request.CreateResponse(HttpStatusCode.BadRequest, new HttpListenerException());
            }
        }
        #endregion public methods

        #region private methods

        /// <summary>
        /// Retrieve and Segregate Scanned File
        /// </summary>
        /// <param name="assetId"></param>
        /// <returns></returns>
        private async Task ScannedFile(string scanConfig, List<byte[]> byteArrayList, string assetId)
        {
            // Each page becomes one Base64 string, so n pages append n entries in page order.
            // Base64 grows data by a third: for example, 3 MB of page bytes become 4 MB of text.
            for (int i = 0; i < byteArrayList.Count; i++)
            {
                var dataArray = Convert.ToBase64String(byteArrayList[i]);
                _fileStreamList.Add(dataArray);
            }
            // A null scan configuration still adds the pages to the list but sends nothing.
            if (scanConfig != null)
            {
                //need to send file.
                await SendScannedFile(scanConfig, assetId);
            }
        }

        /// <summary>
        /// Sending ScanFile for SIJ
        /// </summary>
        /// <param name="assetId"></param>
        /// <param name="scanConfiguration"></param>
        /// <returns></returns>
        private async Task SendFile(string assetId, string scanConfiguration)
        {
            // Retrieval uses the subscription-manager and scanner-service clients, unlike the
            // endpoints, which pair the scanner-service and event-source clients.
            if (OpenSubscriptionManagerClient() && OpenScannerServiceTypeClient())
            {
                var response = _solvimexSdkService.RetrieveScannedFile();
                await ScannedFile(scanConfiguration, response, assetId);
            }
            else
            {
                throw new InvalidOperationException("Unable to open clients for retrieving scanned pages.");
            }
        }

        private void SetPrinterConfig()
        {
            // The device calls back on the web address followed by "solvimex"; the address is
            // joined as is, with no separator added.
            var callbackUrl = _webEnvironment.WebAddress + "solvimex";
            // Every endpoint calls this before opening any client, so the SDK targets whatever
            // address the resolver returns at that moment.
            var deviceIpAddress = _ipAddressResolver.GetIpAddress();
            _solvimexSdkService.SetPrinterConfig(deviceIpAddress, callbackUrl);
        }

        /// <summary>
        /// Open Event Source Client
        /// </summary>
        private bool OpenEventSourceClient()
        {
            // Any SDK exception is logged and reported as false, so the calling endpoint chooses
            // the HTTP status instead of the exception escaping.
            var methodName = "SolvimexScanController.OpenEventSourceClient";
            try
            {
                _solvimexSdkService.OpenEventSourceClient();
                return true;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Solvimex, "[" + methodName + "] exception in OpenEventSourceClient : " + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Open Scanner Service Client
        /// </summary>
        private bool OpenScannerServiceTypeClient()
        {
            // Like OpenEventSourceClient, a failure here is logged and returned as false.
            string methodName = "SolvimexScanController.OpenScannerServiceTypeClient";
            try
            {
                _solvimexSdkService.OpenScannerServiceTypeClient();
                return true;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Solvimex, "[" + methodName + "] exception in OpenScannerServiceTypeClient : " + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Creates a response with the given status code and message.
        /// </summary>
        /// <param name="statusCode"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private HttpResponseMessage ShowScanStatus(HttpStatusCode statusCode, string message)
        {
            // The body is an anonymous object with a single message property, for example
            // {"message":"Scan failed."} with status 400.
            return Request.CreateResponse(statusCode, new { message = message });
        }

        /// <summary>
        /// Open Subscription Management Client
        /// </summary>
        /// <returns></returns>
        private bool OpenSubscriptionManagerClient()
        {
            // Like the other open helpers, a failure here is logged and returned as false;
            // SendFile then throws InvalidOperationException.
            string methodName = "SolvimexScanController.OpenSubscriptionManagerClient";
            try
            {
                _solvimexSdkService.OpenSubscriptionManagerClient();
                return true;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Solvimex, "[" + methodName + "] exception in OpenSubscriptionManagerClient : " + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// This methods saves the AssetId and JobId in the current context. This model can be further used for auditing and accounting.
        /// </summary>
        /// <param name="assetId">Asset id</param>
        /// <param name="jobId">Job id</param>
        private async Task SaveUserMetadataInfo(Guid assetId, string jobId)
        {
            string methodName = nameof(SolvimexScanController) + "." + nameof(SaveUserMetadataInfo);
            try
            {
                // AssetId keeps the Guid, while JobId is the text form of the SDK job id.
                var userAccountingModel = new UserAccountingMetadata { JobId = jobId, AssetId = assetId };
                // Only the first provider that claims the Solvimex vendor is used; if none does,
                // the metadata is not saved and only an error is logged.
                var accountingMetadataRequest =
                    _vendorSpecificUserMetadataProvider.FirstOrDefault(p => p.SupportsVendor(Vendor.Solvimex.ToString()));

                if (accountingMetadataRequest is null)
                {
                    _logger.Runtime.LogError(Vendor.Solvimex, "No vendor-specific metadata provider found.");
                    return;
                }

                await accountingMetadataRequest.GetVendorSpecificHandler().SaveUserMetadataInfoInSession(userAccountingModel);
            }
            catch (Exception ex)
            {
                // All failures here are logged and swallowed, so a scan continues even when its
                // metadata cannot be saved.
                _logger.Runtime.LogError(Vendor.Solvimex, "[" + methodName + "] exception in SaveUserMetadataInfo : " + ex.Message);
            }
        }
        #endregion private methods
    }
}
