/*
 * Accepts job-tracking posts from Ricoh devices and turns their page events into copy, scan and
 * fax transactions. JobData reads the asset id and access token from the request headers, then
 * ProcessBeaconData looks up the customer for that asset and opens a customer context. Inside that
 * context it sorts the page events into three lists by count type. Each non-empty list is wrapped
 * in a filtered job event, translated by the beacon conversion helper and sent through the jobs
 * service, in the order copy, scan, fax. Failures are logged and never reach the device, which
 * always receives 200 OK with an empty body.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using Mps.Client.Mfp.Ricoh.Auth.WebApi.Enums;
using Mps.Client.Mfp.Ricoh.Auth.WebApi.Implementation;
using Mps.Client.Mfp.Ricoh.Auth.WebApi.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Evritro.Rest;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;

namespace Mps.Client.Mfp.Ricoh.Auth.WebApi.Controllers
{
    public class RicohTrackingController: ApiController
    {
        private readonly ILogProvider _logger;
        private readonly ISppJobsService _sppJobsService;
        private readonly IAuthorizationHeaderParser _authorizationHeaderParser;
        private readonly IBeaconConversionHelper _beaconConversionHelper;
        /// <summary>
        /// Maps the asset id from the headers to a customer id. ProcessBeaconData needs that id
        /// before it can open the customer context.
        /// </summary>
        private readonly ICustomerIdResolver _customerIdResolver;
        /// <summary>
        /// Opens a disposable customer scope; all conversion and transaction calls run inside it.
        /// </summary>
        private readonly ICustomerContextHelper _customerContextHelper;

        public RicohTrackingController(ILogProvider logger,
                                       IAuthorizationHeaderParser authorizationHeaderParser,
                                       ISppJobsService sppJobsService,
                                       IBeaconConversionHelper beaconConversionHelper,
                                       ICustomerIdResolver customerIdResolver,
                                       ICustomerContextHelper customerContextHelper)
        {
            _logger = logger;
            _authorizationHeaderParser = authorizationHeaderParser;
            _sppJobsService = sppJobsService;
            _beaconConversionHelper = beaconConversionHelper;
            _customerIdResolver = customerIdResolver;
            _customerContextHelper = customerContextHelper;
        }

        /// <summary>
        /// The route is absolute because this controller declares no route prefix. The response
        /// never depends on whether processing succeeded.
        /// </summary>
        [HttpPost]
        [Route("api/tracking/jobData")]
        public async Task<HttpResponseMessage> JobData([FromBody] RicohJobEvent jobData)
        {
            var assetId = Guid.Empty;

            try
            {
                // The asset id is read first so the catch block can log it; if reading it throws,
                // the log shows Guid.Empty.
                assetId = _authorizationHeaderParser.GetAssetIdFromHeaders(Request.Headers);
                // Every transaction is sent with the token from the headers, not with the
                // AccessToken carried in the job event body.
                await ProcessBeaconData(assetId, jobData, new AccessToken(_authorizationHeaderParser.GetAccessTokenFromHeaders(Request.Headers)));
            }
            catch(Exception e)
            {
                _logger.Runtime.LogError(Vendor.RICOH, $"Error processing job data. AssetId: {assetId}", e);
            }
            
            // Errors from parsing, customer lookup or processing end in the catch above, so the
            // device still gets OK and will not resend the data.
            var responseCode = HttpStatusCode.OK;

            var response = new HttpResponseMessage
            {
                StatusCode = responseCode,
                Content = new StringContent(string.Empty)
            };
            
            return response;
        }

        private async Task ProcessBeaconData(Guid assetId, RicohJobEvent jobEvent, AccessToken token)
        {
            var methodName = $"{nameof(RicohTrackingController)}.{nameof(ProcessBeaconData)}";
            
            // This lookup runs outside ProcessBeaconData's own try block, so if it fails the
            // exception goes up to JobData and is logged there.
            var customerId = await _customerIdResolver.CustomerIdFromAssetIdAsync(assetId);

            using (_customerContextHelper.BeginCustomerContext(customerId))
            {
                try
                {
                    // A job with a null or empty page list sends no transaction at all.
                    if (jobEvent.PageEvents == null || jobEvent.PageEvents.Count < 1)
                    {
                        _logger.Runtime.Log(Vendor.RICOH, $"[{methodName}] Received job complete with no page events. Nothing to process. Asset: {assetId}");
                        return;
                    }

                    var copyPageEvents = new List<PageEvent>();
                    var scanPageEvents = new List<PageEvent>();
                    var faxPageEvents = new List<PageEvent>();

                    foreach (var pageEvent in jobEvent.PageEvents)
                    {
                        // countType is cast straight to JobType, and any value without a matching
                        // case falls to default, where it is logged and dropped. Example: pages
                        // with types Copy, Copy, Scan give two copy pages, one scan page and no
                        // fax pages, so two transactions are sent.
                        var typeAsEnum = (JobType) pageEvent.countType;
                        switch (typeAsEnum)
                        {
                            case JobType.Copy:
                                copyPageEvents.Add(pageEvent);
                                break;
                            case JobType.Scan:
                                scanPageEvents.Add(pageEvent);
                                break;
                            case JobType.FaxSend:
                                faxPageEvents.Add(pageEvent);
                                break;
                            default:
                                _logger.Runtime.Log(Vendor.RICOH, $"[{methodName}] Unsupported job type received: {typeAsEnum} AssetId: {assetId}");
                                break;
                        }
                    }

                    // Assume jobs will all be same type but send separately in case not, for now supports copy, fax & scan jobs
                    // Prints are handled separately
                    if (copyPageEvents.Count > 0)
                    {
                        // Send copy jobs
                        await ConvertAndSendCopyTransaction(assetId, token, jobEvent, copyPageEvents);
                    }
                    
                    // Groups are sent one after another. If the copy send throws, the scan and fax
                    // sends for this job are skipped, because one catch wraps all three.
                    if (scanPageEvents.Count > 0)
                    {
                        // Send scan jobs
                        await ConvertAndSendScanTransaction(assetId, token, jobEvent, scanPageEvents);
                    }

                    if (faxPageEvents.Count > 0)
                    {
                        // Send fax jobs
                        await ConvertAndSendFaxTransaction(assetId, token, jobEvent, faxPageEvents);
                    }
                }
                catch(Exception e)
                {
                    // The exception is logged here and not rethrown, so JobData still answers OK.
                    _logger.Runtime.LogError(Vendor.RICOH, $"[{methodName}] Error processing job data. AssetId: {assetId}", e);
                }
            }
        }

        private async Task ConvertAndSendCopyTransaction(Guid assetId, AccessToken token, RicohJobEvent ricohJobEvent, List<PageEvent> copyPageEvents)
        {
            _logger.Runtime.Log(Vendor.RICOH,
                $"[{nameof(RicohTrackingController)}.{nameof(ConvertAndSendCopyTransaction)}] Processing copy jobs. Asset: {assetId}");

            // The new event keeps the original access token and job data but holds only the copy
            // pages, so the helper counts nothing of any other type.
            var filteredJobEvent = new RicohJobEvent
                                   {
                                       AccessToken = ricohJobEvent.AccessToken,
                                       PageEvents = copyPageEvents,
                                       JobData = ricohJobEvent.JobData
                                   };

            var job = _beaconConversionHelper.TranslateToBeaconCopyJob(assetId, filteredJobEvent);
            
            // When the helper returns null, the copy pages are dropped without a transaction.
            if (job != null)
            {
                var copyTransaction = new CopyTransaction
                {
                    AssetId = assetId,
                    Counts = job.CopyJobCounts,
                    Duplex = job.Duplex,
                    PaperSize = job.PaperSize
                };

                // CancellationToken.None means the send runs to completion even if the device's
                // request is aborted.
                await _sppJobsService.TransactCopyJobAsync(token, copyTransaction, CancellationToken.None);
            }
        }

        private async Task ConvertAndSendScanTransaction(Guid assetId, AccessToken token, RicohJobEvent ricohJobEvent, List<PageEvent> scanPageEvents)
        {
            _logger.Runtime.Log(Vendor.RICOH,
                $"[{nameof(RicohTrackingController)}.{nameof(ConvertAndSendScanTransaction)}] Processing scan jobs. Asset: {assetId}");

            var filteredJobEvent = new RicohJobEvent
                                   {
                                       AccessToken = ricohJobEvent.AccessToken,
                                       PageEvents = scanPageEvents,
                                       JobData = ricohJobEvent.JobData
                                   };

            // Same pattern as the copy path: the translator sees only the scan pages plus the
            // shared job data.
            var job = _beaconConversionHelper.TranslateToBeaconScanJob(assetId, filteredJobEvent);
            
            if (job != null)
            {
                var scanTransaction = new ScanTransaction
                {
                    AssetId = assetId,
                    Counts = job.ScanJobCounts,
                    Duplex = job.Duplex,
                    PaperSize = job.PaperSize
                };

                await _sppJobsService.TransactScanJobAsync(token, scanTransaction, CancellationToken.None);
            }
        }
        
        private async Task ConvertAndSendFaxTransaction(Guid assetId, AccessToken token, RicohJobEvent ricohJobEvent, List<PageEvent> faxPageEvents)
        {
            _logger.Runtime.Log(Vendor.RICOH,
                $"[{nameof(RicohTrackingController)}.{nameof(ConvertAndSendFaxTransaction)}] Processing fax jobs. Asset: {assetId}");

            var filteredJobEvent = new RicohJobEvent
                                   {
                                       AccessToken = ricohJobEvent.AccessToken,
                                       PageEvents = faxPageEvents,
                                       JobData = ricohJobEvent.JobData
                                   };

            // The fax translator gets only the fax pages. A null result means nothing is sent.
            var job = _beaconConversionHelper.TranslateToBeaconFaxSendJob(assetId, filteredJobEvent);
            
            if (job != null)
            {
                // Counts come from the ScanJobCounts of the job returned by the fax translator.
                var faxTransaction = new FaxTransaction
                {
                    AssetId = assetId,
                    Counts = job.ScanJobCounts,
                    Duplex = job.Duplex,
                    PaperSize = job.PaperSize
                };

                await _sppJobsService.TransactFaxJobAsync(token, faxTransaction, CancellationToken.None);
            }
        }

        /// <summary>
        /// Builds a job event with exactly one page event. The access token and job data are copied
        /// from the given event, and the page list is a new list.
        /// </summary>
        private RicohJobEvent CreateJobEventWithSinglePageEvent(RicohJobEvent jobEvent, PageEvent pageEvent)
        {
            var startEvent = new RicohJobEvent();
            startEvent.AccessToken = jobEvent.AccessToken;
            startEvent.PageEvents = new List<PageEvent>();
            startEvent.JobData = jobEvent.JobData;
            startEvent.PageEvents.Add(pageEvent);
            return startEvent;
        }
    }
}
