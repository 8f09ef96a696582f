/*
 * Exposes a Nancy HTTP API for secure pull-print jobs on a device: listing held jobs, summarising
 * their pages and cost, releasing some or all of them, deleting them and checking on a release.
 * Each handler reads the asset, vendor and customer ids from request headers and pulls the access
 * token from the headers. It then runs the job-service call inside a customer context and returns
 * the result as JSON. Per-customer settings decide on each request whether costs, owners and
 * release ids are shown. One shared routine maps failures onto an HTTP status, turning
 * network-style messages into 503, and both release routes post a telemetry event built from the
 * job list fetched before the release.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mps.Client.Mfp.Service.Commons.Profiling;
using Mps.Client.Mfp.Service.Commons.Profiling.Interfaces;
using Mps.Client.Mfp.SecureJobIndexerProxy.Implementations;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using Mps.Client.Mfp.Service.Commons.Extensions;
using Mps.Client.Mfp.WebHost.Interfaces;
using Mps.Client.Mfp.WebHost.Model;
using Nancy;
using Nancy.ModelBinding;
using Evritro.Core.CustomerContext.Interfaces;
using Evritro.Exceptions;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Rest;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;
using ElteLix.Mps.Client.Mfp.Constants.Models;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Web.Commons;
using ElteLix.Mps.Client.Mfp.Constants;

namespace Mps.Client.Mfp.WebHost.Modules
{
    public class PrintModule : NancyModule
    {
        /// <summary>
        /// Error code sent in the 400 body when a release status comes back as Error.
        /// </summary>
        private const string PrintJobReleaseFailed = "PrintJobReleaseFailed";
        /// <summary>
        /// Read once from UseCloudAuthentication in the constructor; while true, GetJobsAsync
        /// decrypts every document name before returning it.
        /// </summary>
        private readonly bool _jobNamesAreEncrypted;
        private readonly ILogProvider _logger;
        private readonly IProfilingService _profilingService;
        private readonly ISppJobsService _sppJobsService;
        private readonly ISppSettingsService _sppSettingsService;
        private readonly IAuthorizationHeaderParser _authorizationHeaderParser;
        private readonly INancyHeaderResolver _nancyHeaderResolver;
        private readonly IDocumentNameDecrypter _documentNameDecrypter;
        private readonly ICustomerContextHelper _customerContextHelper;
        private readonly ISppCostPresentationService _sppCostPresentationService;
        private readonly IPrintTelemetryHelper _printTelemetryHelper;
        private readonly ISessionService _sessionService;
        private readonly ISecurePullPrintEnvironment _sppEnvironmentService;

        /// <summary>
        /// Takes all collaborators by injection and registers six routes; only the settings service
        /// is null-checked here, so a null sppSettingsService fails construction with
        /// ArgumentNullException.
        /// </summary>
        public PrintModule
        (
            ILogProvider logger,
            IProfilingService profilingService,
            ISppJobsService sppJobsService,
            IAuthorizationHeaderParser authorizationHeaderParser,
            ISecurePullPrintEnvironment sppEnvironmentService,
            ISppSettingsService sppSettingsService,
            INancyHeaderResolver nancyHeaderResolver,
            IDocumentNameDecrypter documentNameDecrypter,
            ICustomerContextHelper customerContextHelper,
            ISppCostPresentationService sppCostPresentationService,
            IPrintTelemetryHelper printTelemetryHelper,
            ISessionService sessionService)
        {
            _logger = logger;
            _profilingService = profilingService;
            _sppJobsService = sppJobsService;
            _authorizationHeaderParser = authorizationHeaderParser;
            _nancyHeaderResolver = nancyHeaderResolver;
            _sppSettingsService = sppSettingsService ?? throw new ArgumentNullException(nameof(sppSettingsService));
            _customerContextHelper = customerContextHelper;
            _printTelemetryHelper = printTelemetryHelper;
            _sessionService = sessionService;
            // The same cloud-authentication flag also decides, in both release handlers, whether
            // the release id reaches the client.
            _jobNamesAreEncrypted = sppEnvironmentService.UseCloudAuthentication;
            _documentNameDecrypter = documentNameDecrypter;
            _sppCostPresentationService = sppCostPresentationService;
            _sppEnvironmentService = sppEnvironmentService;

            // The true argument registers each route as async, so the handler receives a
            // cancellation token and returns a task.
            Post["api/print/jobs/actions/releaseAll", true] = async (parameters, ct) =>
            {
                return await ReleaseAllJobs();
            };

            Post["api/print/jobs/actions/release", true] = async (parameters, ct) =>
            {
                // Binds the request body to a ReleaseJobsRequest; Release later overwrites its
                // AssetId from the header, so the body's value is not used.
                var releaseRequest = this.Bind<ReleaseJobsRequest>();
                return await Release(releaseRequest);
            };

            Get["api/print/jobs/summary", true] = async (parameters, ct) =>
            {
                return await GetJobSummaryAsync();
            };

            Get["api/print/jobs", true] = async (parameters, ct) =>
            {
                return await GetJobsAsync();
            };
            Post["api/print/jobs/actions/delete", true] = async (parameters, ct) =>
            {
                var deleteJobsRequest = this.Bind<DeleteJobsRequest>();
                return await DeleteJobAsync(deleteJobsRequest);
            };

            // jobReleaseID is passed on as a string; an id that does not parse as a Guid yields a
            // null status rather than an error.
            Post["api/print/jobs/actions/printReleaseStatus/{jobReleaseID}", true] = async (parameters, ct) =>
            {
                string jobReleaseID = parameters.jobReleaseID;
                return await ReleaseJobStatus(jobReleaseID);
            };
        }

        /// <summary>
        /// Looks up the state of an earlier release by id and, if it is still in progress, keeps
        /// polling until it finishes or the retry budget runs out. An Error outcome becomes 400
        /// with PrintJobReleaseFailed; any other outcome, including null, is returned as JSON with
        /// the default status.
        /// </summary>
        public async Task<Response> ReleaseJobStatus(string jobReleaseID)
        {
            string methodName = "[PrintModule.ReleaseJobStatus]";

            try
            {
                Guid assetId = _nancyHeaderResolver.GetAssetIdFromRequest(Request);
                string vendorStr = _nancyHeaderResolver.GetVendorFromRequest(Request);
                Guid customerId = _nancyHeaderResolver.GetCustomerIdFromRequest(Request);
                _logger.Runtime.LogVerbose(ProductVendor.Print, $"{methodName} - AssetId: {assetId}, Vendor: {vendorStr}, CustomerId: {customerId}");
                // Everything inside runs within the customer's context, which is disposed at the
                // end of the block whether it returns or throws.
                using (_customerContextHelper.BeginCustomerContext(customerId))
                {
                    SecureJobReleaseStatus releaseStatus = null;
                    // Headers are copied into a plain dictionary for the token parser; the
                    // null-conditional turns missing headers into a null dictionary instead of an
                    // exception.
                    IDictionary<string, IEnumerable<string>> dictionary = Request.Headers?.ToDictionary(a => a.Key, a => a.Value);
                    string accessTokenString = _authorizationHeaderParser.TryRetrieveTokenFromHeader(dictionary);
                    if (Guid.TryParse(jobReleaseID, out var jobReleaseGuid))
                    {
                        _logger.Runtime.LogVerbose(ProductVendor.Print, $"{methodName} check the jobReleseId {jobReleaseGuid} status... ");
                        // A new CancellationToken is the default, never-cancelled token, so this
                        // call is not tied to the route's ct; the other service calls in this
                        // class follow the same pattern.
                        releaseStatus = await _sppJobsService.ReleaseJobsStatusAsync(
                            new AccessToken { AccessToken = accessTokenString }, jobReleaseGuid, new System.Threading.CancellationToken());
                        // Only an InProgress first answer triggers polling; Completed, Error or
                        // null is used as is.
                        if (releaseStatus != null && releaseStatus.Status == SecureJobReleaseStatusEnum.InProgress)
                        {
                            releaseStatus = await GetJobReleaseStatusAsync(accessTokenString, jobReleaseGuid);
                        }
                    }
                    if (releaseStatus != null && releaseStatus.Status == SecureJobReleaseStatusEnum.Error)
                    {
                        _logger.Runtime.LogError(ProductVendor.Print, $"{methodName} Found status as Error");
                        var errorResponse = new
                        {
                            errorMessage = PrintJobReleaseFailed
                        };
                        return Response.AsJson(errorResponse, HttpStatusCode.BadRequest);
                    }

                    // Reached with null when the id was not a Guid or the service returned
                    // nothing.
                    return Response.AsJson(releaseStatus);
                }
            }
            catch (EvritroException ex)
            {
                _logger.Runtime.LogError(ProductVendor.Print, ex, $"{methodName} Error occured while fetching release Jobs status.");
                var errorResponse = new
                {
                    errorMessage = ex.Error.ErrorCode,
                    statusCode = ex.Error.HttpStatusCode

                };
                _logger.Runtime.LogError(ProductVendor.Print, ex, $"{methodName} Error occured while fetching release status error message as :{errorResponse.errorMessage} , statusCode as :{errorResponse.statusCode}");
                // HandleError may turn the service's status into 503 for network-style messages,
                // so the HTTP status can differ from the statusCode in the body; for example a 404
                // whose message contains "error connecting to" is sent as 503 with statusCode 404
                // in the body.
                var result = HandleError((HttpStatusCode)(ex.Error.HttpStatusCode), ex);
                return Response.AsJson(errorResponse, result.StatusCode);
            }

            catch (Exception ex)
            {
                _logger.Runtime.LogError(ProductVendor.Print, ex, $"{methodName} - Error processing job release status.");
                // Returns a status-only response with no body: 500 unless the message looks
                // network-related.
                return HandleError(HttpStatusCode.InternalServerError, ex);
            }
        }

        #region Api methods

        /// <summary>
        /// Releases every held job on the asset. The job list is fetched before the release so that
        /// telemetry can count the pages of what was held, then the release result is returned as
        /// JSON.
        /// </summary>
        public async Task<Response> ReleaseAllJobs()
        {
            string methodName = "[PrintModule.ReleaseAllJobs]";

            try
            {
                Guid assetId = _nancyHeaderResolver.GetAssetIdFromRequest(Request);
                string vendorStr = _nancyHeaderResolver.GetVendorFromRequest(Request);
                // When the request carries no vendor header, the vendor comes from the device's
                // session for this asset.
                if (vendorStr == null)
                {
                    var vendor = await GetVendorFromSession(assetId);
                    vendorStr = vendor.ToString();
                }
                Guid customerId = _nancyHeaderResolver.GetCustomerIdFromRequest(Request);
                // The pull-print setting is keyed on customer, vendor and asset, which is why the
                // vendor must be resolved first.
                bool pullPrint = await _sppSettingsService.GetPullPrintEnabledAsync(customerId, vendorStr, assetId);
                _logger.Runtime.LogVerbose(ProductVendor.Print, $"{methodName} - AssetId: {assetId}, Vendor: {vendorStr}, CustomerId: {customerId}, PullPrintEnabled: {pullPrint} ,UseCloudAuthentication :{_sppEnvironmentService.UseCloudAuthentication}");
                using (_customerContextHelper.BeginCustomerContext(customerId))
                {
                    IDictionary<string, IEnumerable<string>> dictionary = Request.Headers?.ToDictionary(a => a.Key, a => a.Value);
                    string accessTokenString = _authorizationHeaderParser.TryRetrieveTokenFromHeader(dictionary);

                    _profilingService.RecordCheckpoint(assetId.ToString(), Category.ReleasePrintJobs, ProductVendor.Print, $"{methodName} Requesting all print jobs to be released.");
                    // The asset id is read from the headers a second time here instead of reusing
                    // assetId.
                    var releaseAllRequest = new ReleaseAllJobsRequest { AssetId = _nancyHeaderResolver.GetAssetIdFromRequest(Request) };

                    // Listed before the release so the telemetry reflects the jobs that were
                    // waiting, not what remains afterwards.
                    var jobList = await _sppJobsService.GetAllJobsAsync(new AccessToken { AccessToken = accessTokenString }, assetId, new System.Threading.CancellationToken());

                    JobRelease releaseResponse = await _sppJobsService.ReleaseAllJobsAsync(new AccessToken { AccessToken = accessTokenString }, releaseAllRequest, vendorStr, new System.Threading.CancellationToken());
                    // The release Id is blanked whenever pull print is enabled or cloud
                    // authentication is off; only with pull print disabled and cloud
                    // authentication on does the service's id reach the client, for use with the
                    // printReleaseStatus route.
                    if (pullPrint || !_sppEnvironmentService.UseCloudAuthentication)
                    {
                        _logger.Runtime.LogVerbose(ProductVendor.Print, $"{methodName} - no need to return jobReleaseId as PullPrintEnabled: {pullPrint} & UseCloudAuthentication :{_sppEnvironmentService.UseCloudAuthentication}");
                        releaseResponse.Id = "";
                    }
                    // Telemetry is skipped when the list call returned null, but the release
                    // response is still sent.
                    if (jobList != null)
                    {
                        this.PostReleaseAllTelemetryData(jobList, releaseResponse, customerId, vendorStr.ToVendor());
                    }
                    _profilingService.RecordCheckpoint(assetId.ToString(), Category.ReleasePrintJobs, ProductVendor.Print, $"{methodName} All Print Jobs were released successfully.");
                    return Response.AsJson(releaseResponse);
                }
            }
            catch (EvritroException ex)
            {
                _logger.Runtime.LogError(ProductVendor.Print, ex, $"{methodName} Error occured while exchanging token for accessing external provider.");
                var errorResponse = new
                {
                    errorMessage = ex.Error.ErrorCode,
                    statusCode = ex.Error.HttpStatusCode
                };
                _logger.Runtime.LogVerbose(ProductVendor.Print, $"{methodName} Error occured while print All release error message : {errorResponse.errorMessage}");
                // Same mapping as in ReleaseJobStatus: the error's own status is passed in and may
                // be raised to 503 for network-style messages.
                var result = HandleError((HttpStatusCode)(ex.Error.HttpStatusCode), ex);
                return Response.AsJson(errorResponse, result.StatusCode);
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(ProductVendor.Print, ex, $"{methodName} Error releasing All print jobs");
                return HandleError(HttpStatusCode.InternalServerError, ex);
            }
        }

        /// <summary>
        /// Releases the jobs named in the bound request. It follows the same steps as
        /// ReleaseAllJobs, but lists jobs with the customer's request limit and passes the request
        /// itself to telemetry so that the requested copy count can be applied.
        /// </summary>
        public async Task<Response> Release(ReleaseJobsRequest releaseRequest)
        {
            string methodName = "[PrintModule.Release]";

            try
            {
                Guid assetId = _nancyHeaderResolver.GetAssetIdFromRequest(Request);
                string vendorStr = _nancyHeaderResolver.GetVendorFromRequest(Request);
                if (vendorStr == null)
                {
                    var vendor = await GetVendorFromSession(assetId);
                    vendorStr = vendor.ToString();
                }
                Guid customerId = _nancyHeaderResolver.GetCustomerIdFromRequest(Request);
                // The same limit the job-list route uses, so the list read here matches that
                // route's output for this customer and asset.
                var jobRequestLimit = await _sppSettingsService.GetJobRequestLimitAsync(customerId, assetId);
                bool pullPrint = await _sppSettingsService.GetPullPrintEnabledAsync(customerId, vendorStr, assetId);
                _logger.Runtime.LogVerbose(ProductVendor.Print, $"{methodName} - AssetId: {assetId}, Vendor: {vendorStr}, CustomerId: {customerId}, PullPrintEnabled: {pullPrint}, UseCloudAuthentication : {_sppEnvironmentService.UseCloudAuthentication}");
                using (_customerContextHelper.BeginCustomerContext(customerId))
                {
                    IDictionary<string, IEnumerable<string>> dictionary = Request.Headers?.ToDictionary(a => a.Key, a => a.Value);
                    string accessTokenString = _authorizationHeaderParser.TryRetrieveTokenFromHeader(dictionary);

                    _profilingService.RecordCheckpoint(assetId.ToString(), Category.ReleasePrintJobs, ProductVendor.Print, $"{methodName} Requesting Print Jobs to be released.");
                    // The header's asset id overrides whatever the client put in the body, so a
                    // release always targets the calling device.
                    releaseRequest.AssetId = assetId;

                    // Fetched before the release so telemetry can match released identifiers
                    // against the held jobs and their page counts.
                    var response = await _sppJobsService.GetJobsAsync(new AccessToken { AccessToken = accessTokenString }, assetId, jobRequestLimit, new System.Threading.CancellationToken());

                    JobRelease releaseResponse = await _sppJobsService.ReleaseJobsAsync(new AccessToken { AccessToken = accessTokenString }, releaseRequest, vendorStr, new System.Threading.CancellationToken());
                    if (pullPrint || !_sppEnvironmentService.UseCloudAuthentication)
                    {
                        _logger.Runtime.LogVerbose(ProductVendor.Print, $"{methodName} - no need to return jobReleaseId as PullPrintEnabled: {pullPrint} & UseCloudAuthentication :{_sppEnvironmentService.UseCloudAuthentication}");
                        releaseResponse.Id = "";
                    }
                    _logger.Runtime.LogVerbose(ProductVendor.Print, $"{methodName} - AssetId: {assetId}, Vendor: {vendorStr}, response jobRelease Id: {releaseResponse.Id}");
                    // Telemetry needs the held list, the release result and the original request,
                    // whose first job carries the requested copies.
                    this.PostReleaseTelemetryData(response, releaseResponse, customerId, vendorStr.ToVendor(), releaseRequest);
                    _profilingService.RecordCheckpoint(assetId.ToString(), Category.ReleasePrintJobs, ProductVendor.Print, $"{methodName} Print Jobs were released successfully.");
                    return Response.AsJson(releaseResponse);
                }
            }
            catch (EvritroException ex)
            {
                _logger.Runtime.LogError(ProductVendor.Print, ex, $"{methodName} Error occured while releasing Print Jobs.");
                var errorResponse = new
                {
                    errorMessage = ex.Error.ErrorCode,
                    statusCode = ex.Error.HttpStatusCode
                };
                var result = HandleError((HttpStatusCode)(ex.Error.HttpStatusCode), ex);
                return Response.AsJson(errorResponse, result.StatusCode);
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(ProductVendor.Print, ex, $"{methodName} Error releasing Print Jobs");
                return HandleError(HttpStatusCode.InternalServerError, ex);
            }
        }
        /// <summary>
        /// Returns the number of held jobs, their total pages and, when job costing is enabled, a
        /// formatted total cost.
        /// </summary>
        public async Task<Response> GetJobSummaryAsync()
        {
            string methodName = "[PrintModule.GetJobSummaryAsync]";

            try
            {
                Guid assetId = _nancyHeaderResolver.GetAssetIdFromRequest(Request);
                Guid customerId = _nancyHeaderResolver.GetCustomerIdFromRequest(Request);
                bool jobCostEnabled = await _sppSettingsService.GetJobCostingEnabledAsync(customerId);

                using (_customerContextHelper.BeginCustomerContext(customerId))
                {
                    IDictionary<string, IEnumerable<string>> dictionary = Request.Headers?.ToDictionary(a => a.Key, a => a.Value);
                    string accessTokenString = _authorizationHeaderParser.TryRetrieveTokenFromHeader(dictionary);
                    // Uses GetAllJobsAsync, without the request limit, so the summary covers every
                    // held job rather than the limited list the job-list route returns.
                    PagedQueryResponse<Job> jobList = await _sppJobsService.GetAllJobsAsync(
                        new AccessToken { AccessToken = accessTokenString }, assetId, new System.Threading.CancellationToken());
                    double totalCost = 0;
                    // A null list returns null from the handler instead of a JSON body.
                    if (jobList == null)
                    {
                        return null;
                    }

                    // DocumentCount comes from the paged response's Count, falling back to 0 when
                    // it is null, not from the number of items.
                    PrintJobsSummaryModel jobSummary = new PrintJobsSummaryModel { DocumentCount = jobList.Count ?? 0, TotalPageCount = 0 };
                    foreach (Job page in jobList.Items)
                    {
                        jobSummary.TotalPageCount += page.TotalPages;
                        // Costs are read from each job's "Cost" entry only when costing is
                        // enabled; entries that fail double.TryParse, which uses the current
                        // culture, are skipped. For example costs "1.5", "2" and "n/a" add up to
                        // 3.5.
                        if (jobCostEnabled && page.AdditionalData.ContainsKey("Cost"))
                        {
                            if (double.TryParse(page.AdditionalData["Cost"], out var cost))
                            {
                                totalCost += cost;
                            }
                        }
                    }
                    if (jobCostEnabled)
                    {
                        // The raw sum is handed to the cost presentation service, whose result
                        // becomes TotalCost; with costing off TotalCost is left unset.
                        jobSummary.TotalCost = await _sppCostPresentationService.GetCostPresentationAsync(customerId, totalCost);
                    }

                    return Response.AsJson(jobSummary);
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(ProductVendor.Print, ex, $"{methodName} Error Retreiving Print Jobs Summary.");
                return HandleError(HttpStatusCode.InternalServerError, ex);
            }
        }

        /// <summary>
        /// Returns the held jobs for the asset, newest first, limited by the customer's request
        /// limit, with names decrypted when needed and owners hidden unless the customer allows
        /// them.
        /// </summary>
        public async Task<Response> GetJobsAsync()
        {
            string methodName = "[PrintModule.GetJobsAsync]";

            try
            {
                Guid assetId = _nancyHeaderResolver.GetAssetIdFromRequest(Request);
                Guid customerId = _nancyHeaderResolver.GetCustomerIdFromRequest(Request);
                // Read before the loop so each job's owner can be kept or blanked.
                bool displayJobOwner = await _sppSettingsService.GetDisplayJobOwnerAsync(customerId);

                var jobRequestLimit = await _sppSettingsService.GetJobRequestLimitAsync(customerId, assetId);
                using (_customerContextHelper.BeginCustomerContext(customerId))
                {
                    IDictionary<string, IEnumerable<string>> dictionary = Request.Headers?.ToDictionary(a => a.Key, a => a.Value);
                    string accessTokenString = _authorizationHeaderParser.TryRetrieveTokenFromHeader(dictionary);
                    PagedQueryResponse<Job> jobList = await _sppJobsService.GetJobsAsync(
                        new AccessToken { AccessToken = accessTokenString }, assetId, jobRequestLimit, new System.Threading.CancellationToken());

                    if (jobList == null)
                    {
                        return null;
                    }

                    // Order the job list by descending date order
                    jobList.Items = jobList.Items.OrderByDescending(x => x.SubmittedTime);

                    // Decrypt the job name when job names are encrypted
                    foreach (var job in jobList.Items)
                    {
                        // Each job's Identifier is parsed as a Guid and used to decrypt the
                        // encrypted name; an identifier that is not a Guid makes Guid.Parse throw,
                        // which the catch below turns into a 500.
                        var jobName = _jobNamesAreEncrypted ? _documentNameDecrypter.Decrypt(job.DocumentName, Guid.Parse(job.Identifier)) : job.DocumentName;
                        job.DocumentName = jobName;
                        // With owner display off, Owner becomes an empty string rather than null.
                        job.Owner = displayJobOwner ? job.Owner : string.Empty;
                    }

                    return Response.AsJson(jobList.Items);
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(ProductVendor.Print, ex, $"{methodName} Error Retreiving Print Job List.");
                return HandleError(HttpStatusCode.InternalServerError, ex);
            }
        }

        /// <summary>
        /// Deletes the jobs named in the bound request on behalf of the calling device and returns
        /// the service's result as JSON.
        /// </summary>
        public async Task<Response> DeleteJobAsync(DeleteJobsRequest deleteJobsRequest)
        {
            string methodName = "[PrintModule.DeleteJobAsync]";

            try
            {
                Guid assetId = _nancyHeaderResolver.GetAssetIdFromRequest(Request);
                Guid customerId = _nancyHeaderResolver.GetCustomerIdFromRequest(Request);

                // The header's asset id replaces any AssetId in the body; a null request is passed
                // to the service unchanged.
                if (deleteJobsRequest != null)
                {
                    deleteJobsRequest.AssetId = assetId;
                }

                using (_customerContextHelper.BeginCustomerContext(customerId))
                {
                    IDictionary<string, IEnumerable<string>> dictionary = Request.Headers?.ToDictionary(a => a.Key, a => a.Value);
                    string accessTokenString = _authorizationHeaderParser.TryRetrieveTokenFromHeader(dictionary);
                    JobDelete deleteResponse = await _sppJobsService.DeleteJobsAsync(
                        new AccessToken { AccessToken = accessTokenString }, deleteJobsRequest, new System.Threading.CancellationToken());

                    return Response.AsJson(deleteResponse);
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(ProductVendor.Print, ex, $"{methodName} Error Retreiving Print Job List.");
                return HandleError(HttpStatusCode.InternalServerError, ex);
            }
        }
        #endregion

        /// <summary>
        /// Builds a body-less response carrying the given status, or 503 when the failure looks
        /// like a network problem. The outer message is checked, case-insensitively, for "error
        /// connecting to", "did not properly respond" or "failed to respond"; only when the outer
        /// message is null or empty is the inner exception's message checked for "unable to
        /// connect".
        /// </summary>
        private Response HandleError(HttpStatusCode statusCode, Exception e)
        {
            string errorMessage = e.Message;

            if (!string.IsNullOrEmpty(errorMessage))
            {
                string errorMessageLower = errorMessage.ToLower();
                if (errorMessageLower.Contains("error connecting to") || errorMessageLower.Contains("did not properly respond") || errorMessageLower.Contains("failed to respond"))
                {
                    errorMessage = "errorNetwork";
                }
            }
            else if (e.InnerException != null && e.InnerException.Message.ToLower().Contains("unable to connect"))
            {
                errorMessage = "errorNetwork";
            }

            // errorMessage is used only to pick the status; it is not written into the response.
            if (errorMessage == "errorNetwork")
            {
                statusCode = HttpStatusCode.ServiceUnavailable;
            }

            return new Response { StatusCode = statusCode };
        }
        /// <summary>
        /// Posts one print event for a release-all: the document count is the number of jobs in the
        /// release result, while the page count is the sum of TotalPages over every job in the held
        /// list. For example two held jobs of 3 and 5 pages give a page count of 8.
        /// </summary>
        private void PostReleaseAllTelemetryData(PagedQueryResponse<Job> jobList, JobRelease jobRelease, Guid customerId, Vendor vendor)
        {
            PrintJobsSummaryModel jobSummary = new PrintJobsSummaryModel { DocumentCount = jobList.Count ?? 0, TotalPageCount = 0 };
            jobList.Items.ToList().ForEach(page =>
            {
                jobSummary.TotalPageCount += page.TotalPages;
            });

            // Events are posted only for InProgress or Completed releases; other statuses post
            // nothing.
            if (jobRelease.Status == SecureJobReleaseStatusEnum.InProgress || jobRelease.Status == SecureJobReleaseStatusEnum.Completed)
            {
                var documentCount = jobRelease.Jobs.Count.ToString();
                var pageCount = jobSummary.TotalPageCount.ToString();
                _printTelemetryHelper.PostPrintJobEventAsync(documentCount, pageCount, vendor, customerId);
            }
        }

        /// <summary>
        /// Posts one print event for a selected release, with the page count adjusted for the
        /// copies requested. Only the first job in the request is consulted for copies, and only
        /// held jobs whose identifiers appear in the release result are counted.
        /// </summary>
        private void PostReleaseTelemetryData(PagedQueryResponse<Job> jobList, JobRelease jobRelease, Guid customerId, Vendor vendor, ReleaseJobsRequest releaseRequest)
        {
            var releaseJobRequest = releaseRequest.Jobs.FirstOrDefault();
            // A request job without Options counts as 0 copies, which later means the printed-page
            // total is reported unchanged.
            int? copies = releaseJobRequest.Options == null ? 0 : releaseJobRequest.Options.Finishing.Copies;
            PrintJobsSummaryModel jobSummary = new PrintJobsSummaryModel { DocumentCount = jobList.Count ?? 0, TotalPageCount = 0 };
            // Counts the pages of every held job whose identifier appears among the released jobs,
            // whatever the order of either list.
            jobSummary.TotalPageCount += jobList.Items.Where(job => jobRelease.Jobs.Any(released => job.Identifier.Equals(released.Identifier))).Sum((job => job.TotalPages));
            // Per-copy pages: each matched job's TotalPages divided by the copies it was submitted
            // with, using integer division, so 7 pages at 2 copies counts as 3.
            int totalPageCount = 0;
            totalPageCount += jobList.Items.Where(job => jobRelease.Jobs.Any(released => job.Identifier.Equals(released.Identifier))).Sum((job => job.TotalPages / job.SubmittedOptions.Finishing.Copies));

            int printedPages = jobSummary.TotalPageCount;
            // When copies is above 0 the per-copy pages are multiplied by it; otherwise (0, or
            // null, since null > 0 is false) the stored totals are reported. For example a job of
            // 10 pages submitted with 2 copies and released with 3 gives 5 × 3 = 15; with Options
            // absent it gives 10.
            int? paperCopies = copies > 0 ? copies * totalPageCount : printedPages;

            if (jobRelease.Status == SecureJobReleaseStatusEnum.InProgress || jobRelease.Status == SecureJobReleaseStatusEnum.Completed)
            {
                var documentCount = jobRelease.Jobs.Count.ToString();
                var pageCount = paperCopies.ToString();
                _printTelemetryHelper.PostPrintJobEventAsync(documentCount, pageCount, vendor, customerId);
            }
        }

        /// <summary>
        /// Uses the session of the device identified by assetId to learn its vendor when no vendor
        /// header was sent.
        /// </summary>
        private async Task<Vendor> GetVendorFromSession(Guid assetId)
        {
            var session = await _sessionService.GetSessionAsync(assetId);
            return session.Device.Vendor;
        }

        /// <summary>
        /// Polls the release status up to ten times, stopping early on Completed or Error, and
        /// returns the last status seen, which may still be InProgress.
        /// </summary>
        private async Task<SecureJobReleaseStatus> GetJobReleaseStatusAsync(string accessTokenString, Guid jobReleaseGuid)
        {
            Random random = new Random();
            SecureJobReleaseStatus releaseStatus = null;
            AccessToken accessToken = new AccessToken { AccessToken = accessTokenString };

            // Delays double from 1000 ms, are capped at 30000 ms, then are stretched by a random
            // factor between 1 and 1.3: attempt 1 waits 1000–1300 ms, and attempts 6 to 10 wait
            // 30000–39000 ms. Ten full waits add up to 181000 ms before jitter, up to about 235
            // seconds with it.
            double[] delays = Enumerable.Range(0, 10)
                .Select(i => Math.Min(1000 * (int)Math.Pow(2, i), 30000) * (1 + random.NextDouble() * 0.3))
                .ToArray();

            int retryAttempts = 0;
            while (retryAttempts < 10)
            {
                releaseStatus = await _sppJobsService.ReleaseJobsStatusAsync(accessToken, jobReleaseGuid, new System.Threading.CancellationToken());
                _logger.Runtime.LogVerbose(ProductVendor.Print, $"Retry {retryAttempts + 1}: Status = {releaseStatus?.Status}, Next Delay = {delays[retryAttempts]} ms");

                // A finished status ends the loop before waiting; any other status waits the next
                // delay, including after the tenth poll.
                if (releaseStatus.Status == SecureJobReleaseStatusEnum.Completed || releaseStatus.Status == SecureJobReleaseStatusEnum.Error)
                    break;

                // Task.Delay is called without a token, so the wait cannot be cut short.
                await Task.Delay(TimeSpan.FromMilliseconds(delays[retryAttempts]));
                retryAttempts++;
            }

            return releaseStatus;
        }
    }
}
