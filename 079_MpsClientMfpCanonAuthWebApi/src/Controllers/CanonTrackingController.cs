/*
 * Receives Canon device job-tracking events over HTTP POST and records copy and scan usage with
 * the jobs service as transactions. JobData first resolves the customer ID, which it uses only for
 * logging. It then requires a non-empty asset ID from the device request headers and an access
 * token from the authorization header, and answers unauthorized if either is missing. The type of
 * the event's first task picks a branch in ProcessBeaconData, where the conversion helper turns
 * the event into copy or scan job data. That data is copied into a transaction and sent with the
 * token, and a false result from that method becomes a server error response.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;
using Mps.Client.Mfp.Canon.Auth.WebApi.Enums;
using Mps.Client.Mfp.Canon.Auth.WebApi.Implementation;
using Mps.Client.Mfp.Canon.Auth.WebApi.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Evritro.Core.CustomerContext.Interfaces;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Evritro.Rest;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;
using Vendor = ElteLix.Mps.Client.Mfp.Constants.Vendor;

namespace Mps.Client.Mfp.Canon.Auth.WebApi.Controllers
{
  using Mps.Client.Mfp.Service.Commons.Interfaces;

  public class CanonTrackingController : ApiController
  {
    public CanonTrackingController(ILogProvider logger,
                                   ISessionService sessionService,
                                   IAuthorizationHeaderParser authorizationHeaderParser,
                                   ISppJobsService sppJobsService,
                                   IDeviceRequestHeaderParser deviceRequestHeaderParser,
                                   IBeaconConversionHelper beaconConversionHelper,
                                   ICustomerIdResolver customerIdResolver,
                                   ICustomerContextHelper customerContextHelper)
    {
      _logger = logger;
      _sessionService = sessionService;
      _authorizationHeaderParser = authorizationHeaderParser;
      _sppJobsService = sppJobsService;
      _beaconConversionHelper = beaconConversionHelper;
      _deviceRequestHeaderParser = deviceRequestHeaderParser;
      _customerIdResolver = customerIdResolver;
      _customerContextHelper = customerContextHelper;
    }

    private readonly ILogProvider _logger;
    private readonly ISppJobsService _sppJobsService;
    private readonly ISessionService _sessionService;
    private readonly IAuthorizationHeaderParser _authorizationHeaderParser;
    private readonly IBeaconConversionHelper _beaconConversionHelper;
    private readonly IDeviceRequestHeaderParser _deviceRequestHeaderParser;
    private readonly ICustomerIdResolver _customerIdResolver;
    private readonly ICustomerContextHelper _customerContextHelper;

    /// <summary>
    /// The checks run in a fixed order: asset ID, then token, and only then is any job data
    /// converted. A request that fails either check returns before the jobs service is called.
    /// </summary>
    [HttpPost]
    [Route("api/tracking/jobData")]
    public async Task<HttpResponseMessage> JobData([FromBody] CanonJobEvent jobData)
    {
      // The customer ID only appears in log lines in this method; it plays no part in choosing or
      // recording data.
      var customerId = _customerContextHelper.GetCustomerIdForApiRequests(Request);
      _logger.Runtime.LogDebug(Vendor.Canon, $"Job data received: [Customer ID: {customerId}, Job Data: {jobData.ToJson()}]");

      // Passing CancellationToken.None means this lookup is not cancelled along with the HTTP
      // request.
      var assetId = await _deviceRequestHeaderParser.ParseSecureEmbeddedAssetIdAsync(Request, CancellationToken.None);
      // Guid.Empty is treated as "no usable asset" and answered as unauthorized.
      if (assetId == Guid.Empty)
      {
        _logger.Runtime.LogError(Vendor.Canon, $"[{nameof(JobData)}] Null asset ID returned from session service");
        return Request.CreateUnauthorizedWwwAuthenticateHeaderResponse();
      }

      // A null token gets the same unauthorized answer as a missing asset ID.
      var token = _authorizationHeaderParser.Retrieve(Request);
      if (token == null)
      {
        _logger.Runtime.LogError(Vendor.Canon, $"[{nameof(JobData)}] Null access token returned from auth header parser");
        return Request.CreateUnauthorizedWwwAuthenticateHeaderResponse();
      }

      // Only the Type of the first entry in Task decides the job kind; any further tasks in the
      // event are not looked at here.
      if (await ProcessBeaconData(assetId, jobData, token, jobData.Task[0].Type))
        return Request.CreateSuccessResponse();
      
      _logger.Runtime.LogError(Vendor.Canon, $"[{nameof(JobData)}] Failed to post data to MPS services" +
                                             $"[Customer ID: {customerId}, Job Data: {jobData.ToJson()}, Job Type: {jobData.Task[0].Type}]");
      // Reached whenever ProcessBeaconData returns false: a null input, a job type other than Copy
      // or Scan, or a conversion that produced null.
      return Request.CreateServerErrorResponse();
    }

    /// <summary>
    /// Returns true once the awaited transaction call finishes. Exceptions from the jobs service
    /// are not caught here, so they pass up through JobData.
    /// </summary>
    private async Task<bool> ProcessBeaconData(Guid assetId, CanonJobEvent jobData, AccessToken token, string jobType)
    {
      // Inputs are checked again here because jobType comes straight from the payload and can be
      // null, even though JobData already checked the asset ID and token.
      if (jobData == null || token == null || jobType == null || assetId == Guid.Empty)
      {
        _logger.Runtime.LogError(Vendor.Canon, $"[{nameof(CanonTrackingController)}.{nameof(ProcessBeaconData)}]" +
                                               $" A required value was null. assetId: {assetId} jobData exists: {jobData != null} access token exists: {token != null} jobtype: {jobType}.");
        return false;
      }

      // Matching is by enum name and is case-sensitive: "Scan" selects Scan but "scan" does not.
      // Numeric strings also parse, so "1" gives Scan, because Copy is 0 and Scan is 1.
      Enum.TryParse<JobType>(jobType, out var tempScanType);

      if (tempScanType == JobType.Copy)
      {
        // The helper gets the asset ID and the raw event; a null result is logged and reported as
        // a failure, and nothing is sent to the jobs service.
        var copyJob = _beaconConversionHelper.TranslateToBeaconCopyJob(assetId, jobData);
        if (copyJob == null)
        {
          _logger.Runtime.LogError(Vendor.Canon, $"[{nameof(CanonTrackingController)}.{nameof(ProcessBeaconData)}] Unable to record copy data for assetId: {assetId}");
          return false;
        }
        // AssetId comes from the header-derived parameter, not from the converted job, so the
        // header value is what gets recorded.
        var cj = new CopyTransaction
          {
            AssetId = assetId,
            Counts = copyJob.CopyJobCounts,
            Duplex = copyJob.Duplex,
            PaperSize = copyJob.PaperSize
          };
        // default here is CancellationToken.None; whatever the service returns is not inspected
        // before the method returns true.
        await _sppJobsService.TransactCopyJobAsync(token, cj, default);
        return true;
      }

      if (tempScanType == JobType.Scan)
      {
        var scanJob = _beaconConversionHelper.TranslateToBeaconScanJob(assetId, jobData);
        if (scanJob == null)
        {
          _logger.Runtime.LogError(Vendor.Canon, $"[{nameof(CanonTrackingController)}.{nameof(ProcessBeaconData)}] Unable to record scan data for assetId: {assetId}");
          return false;
        }
        // This mirrors the copy branch, except that DestinationType is fixed at Unknown for every
        // scan recorded here.
        var sj = new ScanTransaction
        {
          AssetId = assetId,
          Counts = scanJob.ScanJobCounts,
          Duplex = scanJob.Duplex,
          PaperSize = scanJob.PaperSize,
          DestinationType = ScanTransaction.ScanDestinationType.Unknown
        };
        await _sppJobsService.TransactScanJobAsync(token, sj, default);
        return true;
      }
      
      // Print, FaxSend, FaxReceive and Staple end up here and are not recorded, so JobData answers
      // them with a server error.
      _logger.Runtime.LogError(Vendor.Canon, $"[{nameof(CanonTrackingController)}.{nameof(ProcessBeaconData)}]" +
                                             $" Unexpected tracking job type for assetId: {assetId} job type: {jobType}");
      return false;

    }
  }
}
