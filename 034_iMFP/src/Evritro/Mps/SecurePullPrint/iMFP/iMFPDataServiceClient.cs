/*
 * Gives callers typed access to a remote HTTP data service. Each public method builds a relative
 * request on the injected Flurl client, attaches the caller's bearer token, sends it and
 * deserializes the reply. Every call except HealthCheck runs through WrapExceptions.
 * WrapExceptions turns Flurl and other failures into MFPDataServiceException, using the service's
 * JSON error body when it carries an error code and a generic error keyed by HTTP status
 * otherwise. The client holds no per-user state: the token travels with each call, so one instance
 * can serve many callers.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Evritro.Exceptions;
using Flurl.Http;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP.DataService;
using Newtonsoft.Json;
using System.Linq;
using Evritro.Sentry.Service.DTO;
using System.Threading;
using Evritro.Rest;
using System.IO;
using System.Collections.Generic;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using UserBalance = Evritro.Mps.SecurePullPrint.iMFP.DataService.Models.UserBalance;
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels;
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels.Software;
using Evritro.Mps.Secure.Printer.Provisioning;
using Errors = Evritro.Mps.SecurePullPrint.iMFP.DataService.Errors;

namespace Evritro.Mps.SecurePullPrint.iMFP
{
    public class iMFPDataServiceClient : IiMFPDataServiceClient, IDisposable
    {
        /// <summary>
        /// Shared by every request method and set only in the constructor. The paths passed to
        /// Request are relative, so the base address and any defaults come from whoever configured
        /// this client.
        /// </summary>
        internal IFlurlClient Client { get; }

        /// <summary>
        /// Pings the health-check endpoint to check for service availability
        /// </summary>
        public async Task HealthCheck()
        {
            // Not wrapped in WrapExceptions, so a failed health check surfaces as Flurl's own
            // exception rather than as MFPDataServiceException.
            await Client.Request("health-check").GetAsync();
        }

        /// <summary>
        /// Builds a generic error whose code is the status enum name and throws it at once instead
        /// of returning it. For example, HttpStatusCode.NotFound gives code "NotFound" with status
        /// 404. Because of this, the throw written at each call site is never reached, and callers
        /// receive the MFPDataServiceException either way.
        /// </summary>
        protected virtual MFPDataServiceException WrapException(Exception innerException, HttpStatusCode statusCode)
        {
            var error = BuildError(statusCode.ToString(), statusCode, Errors.GenericErrorUserMessage, "The operation failed due to an unhandled exception.");
            // The admin message doubles as the exception message, and the original exception is
            // kept as the inner exception.
            throw WrapException(error, error.AdminMessage, innerException);
        }

        /// <summary>
        /// Unlike the other two overloads, this one only constructs the exception and leaves
        /// throwing to its caller.
        /// </summary>
        protected MFPDataServiceException WrapException(Evritro.Exceptions.Error error, string message, Exception innerException)
        {
            return new MFPDataServiceException(error, message, innerException);
        }

        /// <summary>
        /// Translates a Flurl failure by reading the response body, trying it as the service's
        /// ErrorDto, and throwing the result. Like the status overload, it throws rather than
        /// returns, so the awaited task faults with the MFPDataServiceException.
        /// </summary>
        protected async Task<MFPDataServiceException> WrapException(FlurlHttpException ex)
        {
            ErrorDto errorDto = null;

            // Any exception while reading or deserializing the body, such as a body that is not
            // JSON, is swallowed. errorDto then stays null, and the next check treats that as no
            // usable error.
            try
            {
                var json = await ex.Call.Response.GetStringAsync();
                errorDto = JsonConvert.DeserializeObject<ErrorDto>(json);
            }
            catch (Exception)
            {
                // unparsable response, just convert to generic error.
            }

            // A null DTO and a DTO with a blank or whitespace ErrorCode both fall back to the
            // generic error. When there is no HTTP response message, the status defaults to 500
            // InternalServerError.
            if (string.IsNullOrWhiteSpace(errorDto?.ErrorCode))
            {
                throw WrapException(ex, ex.Call.HttpResponseMessage?.StatusCode ?? HttpStatusCode.InternalServerError);
            }

            // A DTO with an error code is copied field by field, so the remote context, code,
            // status, user and admin messages and parameters all reach the caller. The developer
            // message becomes the exception message and the Flurl exception becomes the inner
            // exception.
            throw WrapException(new Evritro.Exceptions.Error(errorDto.ErrorContext, errorDto.ErrorCode, errorDto.Status, errorDto.UserMessage, errorDto.AdminMessage, errorDto.Parameters), errorDto.DeveloperMessage, ex);
        }

        /// <summary>
        /// Runs one request lambda and converts its failures. An exception thrown by WrapException
        /// inside one catch block is not caught by the sibling catch blocks, so each failure is
        /// translated once and then leaves this method.
        /// </summary>
        internal async Task<T> WrapExceptions<T>(Func<Task<T>> func)
        {
            try
            {
                return await func.Invoke();
            }
            catch (AggregateException exception)
            {
                // Only the first FlurlHttpException among the inner exceptions is used, and any
                // others are ignored. An aggregate without one becomes a generic 500 error.
                var ex = exception.InnerExceptions.FirstOrDefault(e => e is FlurlHttpException);

                if (ex is FlurlHttpException flurlException)
                {
                    throw await WrapException(flurlException);
                }

                throw WrapException(exception, HttpStatusCode.InternalServerError);
            }
            catch (FlurlHttpException ex)
            {
                // Checked after AggregateException, so a Flurl failure thrown directly is
                // translated from its own response body.
                throw await WrapException(ex);
            }
            catch (Exception ex) when (!(ex is T))
            {
                // The filter lets an exception whose runtime type is T, the result type, escape
                // unchanged. Every other exception becomes a generic 500 error, whatever its real
                // cause.
                throw WrapException(ex, HttpStatusCode.InternalServerError);
            }
        }

        /// <summary>
        /// Every error built locally is tagged with the shared Errors.Context, while errors copied
        /// from a service response keep the remote context.
        /// </summary>
        protected Evritro.Exceptions.Error BuildError(string errorCode, HttpStatusCode httpStatusCode, string userMessage, string adminMessage, object parameters = null)
        {
            return new Evritro.Exceptions.Error(Errors.Context, errorCode, httpStatusCode, userMessage, adminMessage, parameters);
        }

        /// <summary>
        /// Implementation of the iMFP Data Service contract using Flurl
        /// </summary>
        /// <param name="client"></param>
        public iMFPDataServiceClient(IFlurlClient client)
        {
            // Stores the injected client without checking it, so a null client fails only at the
            // first request.
            Client = client;
        }

        /// <summary>
        /// Get permissions for the user associated with the token
        /// </summary>
        public async Task<Permissions> GetPermissionsAsync(string token, Guid? assetId = null)
        {
            // This is the shape shared by the methods below: the whole request is built inside the
            // lambda, so WrapExceptions sees failures from both sending and deserializing. The
            // token is set as an OAuth bearer header on this one request only.
            return await WrapExceptions(() => Client
                .Request("permissions")
                .SetQueryParam("assetId", assetId)
                .WithOAuthBearerToken(token)
                .GetJsonAsync<Permissions>());
        }

        /// <summary>
        /// Get the versions of the MFP services
        /// </summary>
        public async Task<Dictionary<String, String>> GetComponentVersionsAsync(string token)
        {
            // Returns the service's map of component names to version strings as it is, with no
            // checks on its keys or values.
            return await WrapExceptions(() => Client
                .Request("component-versions")
                .WithOAuthBearerToken(token)
                .GetJsonAsync<Dictionary<String, String>>());
        }

        /// <inheritdoc />
        public async Task<IClientCredentials> RegisterClientAsync(string token, Guid customerId, string name)
        {
            // This endpoint takes no body, so an empty StringContent is posted. customerId goes
            // into the path and name into the query string. The reply is read as the concrete
            // ClientCredentials and returned through the interface type.
            return await WrapExceptions(() => Client
                .Request($"client/register/{customerId}")
                .SetQueryParam("name", name)
                .WithOAuthBearerToken(token)
                .PostAsync(new StringContent(""))
                .ReceiveJson<ClientCredentials>());
        }

        /// <inheritdoc />
        public async Task<SentryWithClientCredentials> SentryRegisterAsync(string installToken, Evritro.Sentry.Service.DTO.Sentry sentry, CancellationToken cancellationToken)
        {
            // Authenticates with the install token instead of a regular access token, and passes
            // the cancellation token to the post.
            return await WrapExceptions(() => Client
                .Request("client/sentry/register")
                .WithOAuthBearerToken(installToken)
                .PostJsonAsync(sentry, cancellationToken)
                .ReceiveJson<SentryWithClientCredentials>());
        }

        /// <inheritdoc />
        public async Task<PagedQueryResponse<Job>> GetJobsAsync(string token, Guid? assetId = null, int limit = 0)
        {
            // limit is always sent, so the default 0 appears as limit=0 in the query rather than
            // being left out.
            return await WrapExceptions(() => Client.Request("jobs")
                .SetQueryParam("assetId", assetId)
                .SetQueryParam("limit", limit)
                .WithOAuthBearerToken(token)
                .GetJsonAsync<PagedQueryResponse<Job>>());
        }

        /// <inheritdoc />
        public async Task<Job> GetJobByIdAsync(string token, Guid jobGuid)
        {
            // The job id goes into the path, and a failed lookup comes back as
            // MFPDataServiceException like every other wrapped call.
            return await WrapExceptions(() => Client.Request($"jobs/{jobGuid}")
                .WithOAuthBearerToken(token)
                .GetJsonAsync<Job>());
        }

        /// <inheritdoc />
        public async Task DeleteJobByIdAsync(string token, Guid jobGuid)
        {
            // The delete response is awaited but never read; the method only completes or throws.
            await WrapExceptions(() => Client.Request($"jobs/{jobGuid}")
                .WithOAuthBearerToken(token)
                .DeleteAsync());
        }

        /// <inheritdoc />
        public async Task<JobRelease> ReleaseAllJobsAsync(string token, ReleaseAllJobsRequest request)
        {
            // Release all and release selected use sibling action routes, and both reply with a
            // JobRelease.
            return await WrapExceptions(() => Client.Request("jobs/Actions/ReleaseAll")
                .WithOAuthBearerToken(token)
                .PostJsonAsync(request)
                .ReceiveJson<JobRelease>());
        }

        /// <inheritdoc />
        public async Task<JobRelease> ReleaseJobsAsync(string token, ReleaseJobsRequest request)
        {
            return await WrapExceptions(() => Client.Request("jobs/Actions/Release")
                .WithOAuthBearerToken(token)
                .PostJsonAsync(request)
                .ReceiveJson<JobRelease>());
        }

        /// <inheritdoc />
        public async Task<SecureJobReleaseStatus> ReleaseJobsStatusAsync(string token, Guid id)
        {
            // The release id is appended to the release action route, and the current status is
            // read with GET.
            return await WrapExceptions(() => Client.Request($"jobs/Actions/Release/{id}")
                .WithOAuthBearerToken(token)
                .GetJsonAsync<SecureJobReleaseStatus>());
        }

        /// <inheritdoc />
        public async Task<SentryJobRelease> SentryReleaseAllJobsAsync(string token, SentryReleaseAllJobsRequest request)
        {
            // The release-all request for the sentry client has its own route and reply type,
            // separate from ReleaseAllJobsAsync.
            return await WrapExceptions(() => Client.Request("jobs/Actions/Sentry/ReleaseAll")
                .WithOAuthBearerToken(token)
                .PostJsonAsync(request)
                .ReceiveJson<SentryJobRelease>());
        }

        /// <inheritdoc />
        public async Task<JobDelete> DeleteAllJobsAsync(string token, DeleteAllJobsRequest request)
        {
            // DeleteAsync cannot carry a body, so SendJsonAsync with HttpMethod.Delete is used to
            // send the JSON request along with the DELETE.
            return await WrapExceptions(() => Client.Request("jobs/Actions/DeleteAll")
                .WithOAuthBearerToken(token)
                .SendJsonAsync(HttpMethod.Delete, request)
                .ReceiveJson<JobDelete>());
        }

        /// <inheritdoc />
        public async Task<JobDelete> DeleteJobsAsync(string token, DeleteJobsRequest request)
        {
            // Same DELETE-with-body pattern as DeleteAllJobsAsync, aimed at the route for selected
            // jobs.
            return await WrapExceptions(() => Client.Request("jobs/Actions/Delete")
                .WithOAuthBearerToken(token)
                .SendJsonAsync(HttpMethod.Delete, request)
                .ReceiveJson<JobDelete>());
        }

        /// <inheritdoc />
        public async Task<Dictionary<string, Dictionary<string, Dictionary<string, Dictionary<string, int>>>>> GetCopyCountAsync(string token)
        {
            // Four nested string-keyed dictionaries end in int counts. The shape is taken straight
            // from the JSON and is not checked here.
            return await WrapExceptions(() => Client.Request("copy/count")
                .WithOAuthBearerToken(token)
                .GetJsonAsync<Dictionary<string, Dictionary<string,
                    Dictionary<string, Dictionary<string, int>>>>>());
        }

        /// <summary>
        /// Copy, fax and scan transactions share one shape: the model is posted as JSON and the
        /// response body is ignored, so only a failure is reported, as an exception.
        /// </summary>
        public async Task CreateCopyTransactionAsync(string token, DataService.Models.CopyTransaction request)
        {
            await WrapExceptions(() => Client.Request("copy/transaction")
                .WithOAuthBearerToken(token)
                .PostJsonAsync(request));
        }

        /// <summary>
        /// Fax transactions post to their own route with the same handling as copy transactions.
        /// </summary>
        public async Task CreateFaxTransactionAsync(string token, DataService.Models.FaxTransaction request)
        {
            await WrapExceptions(() => Client.Request("fax/transaction")
                .WithOAuthBearerToken(token)
                .PostJsonAsync(request));
        }

        /// <summary>
        /// Scan transactions post to their own route with the same handling as copy transactions.
        /// </summary>
        public async Task CreateScanTransactionAsync(string token, DataService.Models.ScanTransaction request)
        {
            await WrapExceptions(() => Client.Request("scan/transaction")
                .WithOAuthBearerToken(token)
                .PostJsonAsync(request));
        }

        /// <inheritdoc />
        public async Task SecurePrinterProvisioningResponseAsync<TResponse>(string token, string fragment, TResponse response)
        {
            // Generic poster for the provisioning callbacks. fragment is used as the whole
            // relative path and the model is serialized as it is, so the typed wrappers below only
            // choose the path.
            await WrapExceptions(() => Client.Request(fragment)
                .WithOAuthBearerToken(token)
                .PostJsonAsync(response));
        }

        /// <inheritdoc />
        public Task SecurePrinterProvisioningPingResponseAsync(string token, PingResponse response)
        {
            // response must not be null, because its WorkflowId is read to build the path before
            // any request is made. For example, WorkflowId "abc" posts to
            // SecurePrinterProvisioning/ping/abc.
            return SecurePrinterProvisioningResponseAsync(token, $"SecurePrinterProvisioning/ping/{response.WorkflowId}", response);
        }

        /// <inheritdoc />
        public Task SecurePrinterProvisioningInstalledResponseAsync(string token, InstallResponse response)
        {
            // Same path pattern with the installed route, again taking the workflow id from the
            // response model.
            return SecurePrinterProvisioningResponseAsync(token, $"SecurePrinterProvisioning/installed/{response.WorkflowId}", response);
        }

        /// <inheritdoc />
        public Task SecurePrinterProvisioningUninstalledResponseAsync(string token, UninstallResponse response)
        {
            // Same path pattern with the uninstalled route.
            return SecurePrinterProvisioningResponseAsync(token, $"SecurePrinterProvisioning/uninstalled/{response.WorkflowId}", response);
        }

        /// <inheritdoc />
        public Task SecurePrinterProvisioningValidatedInstallResponseAsync(string token, ValidatedInstallResponse response)
        {
            // Same path pattern with the validated-install route.
            return SecurePrinterProvisioningResponseAsync(token, $"SecurePrinterProvisioning/validated-install/{response.WorkflowId}", response);
        }

        /// <inheritdoc />
        public Task SecurePrinterProvisioningExecutionProgressAsync(string token, string workflowId, ExecutionProgress request)
        {
            // Here the workflow id comes as a separate argument, not from the model, so a progress
            // report can target any workflow.
            return SecurePrinterProvisioningResponseAsync(token, $"SecurePrinterProvisioning/execution-progress/{workflowId}", request);
        }

        /// <inheritdoc />
        public async Task<SecurePrinterProvisioningAttachSentryResponse> SecurePrinterProvisioningAttachSentryAsync(string token, SecurePrinterProvisioningAttachSentryRequest request)
        {
            // Attach, detach and asset calls each post a JSON request and return the typed JSON
            // reply.
            return await WrapExceptions(() => Client.Request("SecurePrinterProvisioning/attach/sentry")
                .WithOAuthBearerToken(token)
                .PostJsonAsync(request)
                .ReceiveJson<SecurePrinterProvisioningAttachSentryResponse>());
        }

        public async Task<SecurePrinterProvisioningDetachSentryResponse> SecurePrinterProvisioningDetachSentryAsync(string token, SecurePrinterProvisioningDetachSentryRequest request)
        {
            return await WrapExceptions(() => Client.Request("SecurePrinterProvisioning/detach/sentry")
                .WithOAuthBearerToken(token)
                .PostJsonAsync(request)
                .ReceiveJson<SecurePrinterProvisioningDetachSentryResponse>());
        }

        public async Task<SecurePrinterProvisioningPostAssetResponse> SecurePrinterProvisioningPostAssetAsync(string token, SecurePrinterProvisioningPostAssetRequest request)
        {
            return await WrapExceptions(() => Client.Request("SecurePrinterProvisioning/asset")
                                                    .WithOAuthBearerToken(token)
                                                    .PostJsonAsync(request)
                                                    .ReceiveJson<SecurePrinterProvisioningPostAssetResponse>());
        }

        /// <inheritdoc />
        public async Task DiscoverAssetAsync(string token, CustomerDevices request)
        {
            // The reply is not read, so success is signalled only by the absence of an exception.
            await WrapExceptions(() => Client.Request("DeviceDiscovery/submit")
                                                    .WithOAuthBearerToken(token)
                                                    .PostJsonAsync(request));
        }

        /// <inheritdoc />
        public async Task<SecurePrinterProvisioningPostSecureMfpResponse> SecurePrinterProvisioningPostSecureMfpAsync(string token, SecurePrinterProvisioningPostSecureMfpRequest request)
        {
            return await WrapExceptions(() => Client.Request("SecurePrinterProvisioning/secure-mfp")
                                                    .WithOAuthBearerToken(token)
                                                    .PostJsonAsync(request)
                                                    .ReceiveJson<SecurePrinterProvisioningPostSecureMfpResponse>());
        }

        /// <inheritdoc />
        public async Task<SecurePrinterProvisioningDeleteSecureMfpResponse> SecurePrinterProvisioningDeleteSecureMfpAsync(string token, Guid assetId)
        {
            // Deleting by asset id sends a plain DELETE with no body but still parses a JSON
            // reply.
            return await WrapExceptions(() => Client.Request($"SecurePrinterProvisioning/secure-mfp/{assetId}")
                                                    .WithOAuthBearerToken(token)
                                                    .DeleteAsync()
                                                    .ReceiveJson<SecurePrinterProvisioningDeleteSecureMfpResponse>());
        }

        /// <inheritdoc />
        public async Task<SettingsResponse> GetSettingsAsync(string token, Guid? assetId = null)
        {
            // The bearer header is set before the query parameter here. Both apply to the same
            // request, so the order has no effect.
            return await WrapExceptions(() => Client.Request("settings")
                .WithOAuthBearerToken(token)
                .SetQueryParam("assetId", assetId)
                .GetJsonAsync<SettingsResponse>());
        }

        /// <inheritdoc />
        public async Task<SecurePrinterSettingsResponse> GetSecurePrinterSettingsAsync(string token, Guid assetId)
        {
            // Reading and writing secure printer settings use the same path. The write posts the
            // same model type that the read returns.
            return await WrapExceptions(() => Client.Request($"settings/secure-printer/{assetId}")
                .WithOAuthBearerToken(token)
                .GetJsonAsync<SecurePrinterSettingsResponse>());
        }

        /// <inheritdoc />
        public async Task SetSecurePrinterSettingsAsync(string token, Guid assetId, SecurePrinterSettingsResponse request)
        {
            await WrapExceptions(() => Client.Request($"settings/secure-printer/{assetId}")
                .WithOAuthBearerToken(token)
                .PostJsonAsync(request));
        }

        /// <inheritdoc />
        public async Task<GenerateCardRegistrationCodeResponse> GenerateCardRegistrationCodeAsync(string token, GenerateCardRegistrationCodeRequest request)
        {
            // Generating a code returns a typed reply, while the email call below posts and
            // ignores the reply.
            return await WrapExceptions(() => Client.Request("card-registration")
                .WithOAuthBearerToken(token)
                .PostJsonAsync(request)
                .ReceiveJson<GenerateCardRegistrationCodeResponse>());
        }

        /// <inheritdoc />
        public async Task EmailCardRegistrationCodeAsync(string token, EmailCardRegistrationCodeRequest request)
        {
            await WrapExceptions(() => Client.Request("card-registration/email")
                .WithOAuthBearerToken(token)
                .PostJsonAsync(request));
        }

        /// <inheritdoc />
        public async Task<ThemeResponse> GetThemeAsync(string token, string theme)
        {
            // theme is joined to the path by string concatenation, so a value such as "dark"
            // requests theme/dark.
            return await WrapExceptions(() => Client.Request("theme/" + theme)
                .WithOAuthBearerToken(token)
                .GetJsonAsync<ThemeResponse>());
        }

        /// <inheritdoc />
        public async Task<LocalizedThemeResponse> GetLocalizedThemeAsync(string token, string theme)
        {
            // Same concatenation as GetThemeAsync, under the localizedtheme route.
            return await WrapExceptions(() => Client.Request("localizedtheme/" + theme)
                .WithOAuthBearerToken(token)
                .GetJsonAsync<LocalizedThemeResponse>());
        }

        /// <inheritdoc />
        public async Task<string> GetHelpLinkAsync(string token, string key)
        {
            // The help link is returned as the raw response text, not as decoded JSON.
            return await WrapExceptions(() => Client.Request("helpLink/" + key)
                .WithOAuthBearerToken(token)
                .GetStringAsync());
        }

        /// <inheritdoc />
        public async Task<string> GetJobCostPresentationAsync(string token, double cost)
        {
            // cost is sent in the query string, and the formatted presentation comes back as plain
            // text.
            return await WrapExceptions(() => Client.Request("GenerateJobCostPresentation")
                .SetQueryParam("cost", cost)
                .WithOAuthBearerToken(token)
                .GetStringAsync());
        }

        /// <inheritdoc />
        public async Task<RuntimeDataResponse> GetRuntimeDataAsync(string token, Guid assetId)
        {
            // The read carries the asset id in the path, but the write below posts to RuntimeData
            // without one.
            return await WrapExceptions(() => Client.Request($"RuntimeData/asset/{assetId}")
                .WithOAuthBearerToken(token)
                .GetJsonAsync<RuntimeDataResponse>());
        }

        /// <inheritdoc />
        public async Task SetRuntimeDataAsync(string token, RuntimeDataResponse request)
        {
            await WrapExceptions(() => Client.Request("RuntimeData")
                .WithOAuthBearerToken(token)
                .PostJsonAsync(request));
        }

        /// <inheritdoc />
        public async Task<Stream> SentryGetFirmwareUpdate(string token)
        {
            // The returned stream belongs to the caller, who should dispose it to release the
            // underlying response.
            return await WrapExceptions(() => Client.Request("client/sentry/firmware/update")
                .WithOAuthBearerToken(token)
                .GetStreamAsync());
        }

        /// <inheritdoc />
        public async Task<Stream> SentryGetFirmwareDownload(string token, string version)
        {
            // version is concatenated into the path as given, and the stream is returned under the
            // same ownership rule as the update call.
            return await WrapExceptions(() => Client.Request("client/sentry/firmware/download/" + version)
                .WithOAuthBearerToken(token)
                .GetStreamAsync());
        }

        /// <inheritdoc />
        public async Task<string> SentryGetInstallTokenAsync(string token, string customerId, string clientDateTimeOffset, CancellationToken cancellationToken = default(CancellationToken))
        {
            // customerId and the client offset are passed as strings without change. This and
            // SentryRegisterAsync are the only calls that take a cancellation token.
            return await WrapExceptions(() => Client.Request("client/sentry/" + customerId + "/install-token")
                .WithOAuthBearerToken(token)
                .SetQueryParam("client-date-time-offset", clientDateTimeOffset)
                .GetStringAsync(cancellationToken));
        }

        /// <inheritdoc />
        public async Task<UserBalance> GetUserBalanceAsync(string token)
        {
            return await WrapExceptions(() => Client.Request("billing/balance")
                .WithOAuthBearerToken(token)
                .GetJsonAsync<UserBalance>());
        }

        /// <inheritdoc />
        public async Task<PagedQueryResponse<CostCenter>> GetCostCentersAsync(string token, string codeLike, int amount = 0)
        {
            // amount is always sent, including the default 0, and codeLike is sent as given.
            return await WrapExceptions(() => Client.Request("billing/costcenters")
                .SetQueryParam("codeLike", codeLike)
                .SetQueryParam("amount", amount)
                .WithOAuthBearerToken(token)
                .GetJsonAsync<PagedQueryResponse<CostCenter>>());
        }

        /// <inheritdoc />
        public async Task<SelectedPayment> SetSelectedPayment(string token, SelectedPayment request)
        {
            // Setting and getting the selected payment share one route, using POST and GET. The
            // set call returns the service's stored result.
            return await WrapExceptions(() => Client.Request("billing/selectedpayment")
                .WithOAuthBearerToken(token)
                .PostJsonAsync(request)
                .ReceiveJson<SelectedPayment>());
        }

        /// <inheritdoc />
        public async Task<SelectedPayment> GetSelectedPayment(string token)
        {
            return await WrapExceptions(() => Client.Request("billing/selectedpayment")
                .WithOAuthBearerToken(token)
                .GetJsonAsync<SelectedPayment>());
        }

        /// <inheritdoc />
        public async Task<UserInfo> GetUserInfoAsync(string token)
        {
            // Reads the user info tied to the bearer token, since no other identifier is sent.
            return await WrapExceptions(() => Client.Request("userinfo")
                .WithOAuthBearerToken(token)
                .GetJsonAsync<UserInfo>());
        }

        /// <inheritdoc />
        public async Task<ExternalAccessToken> GetDocumentStorageTokenAsync(string token, string idp)
        {
            // The idp value is passed through in the query string unchanged.
            return await WrapExceptions(() => Client.Request("api/storage-providers/token")
                .SetQueryParam("idp", idp)
                .WithOAuthBearerToken(token)
                .GetJsonAsync<ExternalAccessToken>());
        }

        /// <inheritdoc />
        public async Task<ExternalAccessToken> GetOffice365DocumentStorageTokenAsync(string token, string resource = null)
        {
            // resource is optional and defaults to null.
            return await WrapExceptions(() => Client.Request("api/storage-providers/token/office365")
                .SetQueryParam("resource", resource)
                .WithOAuthBearerToken(token)
                .GetJsonAsync<ExternalAccessToken>());
        }

        /// <inheritdoc />
        public async Task<PrinterCredentialsResponse> GetCredentialsAsync(string token, Guid assetId, string manufacturer)
        {
            // manufacturer is sent in the query string, and the asset id goes into the path below
            // the secure printer settings route.
            return await WrapExceptions(() => Client.Request($"settings/secure-printer/{assetId}/credentials")
                .SetQueryParam("manufacturer", manufacturer)
                .WithOAuthBearerToken(token)
                .GetJsonAsync<PrinterCredentialsResponse>());
        }

        /// <inheritdoc />
        public async Task SetPreferredCredentialAsync(string token, Guid assetId, string credentialId)
        {
            // PostAsync(null) sends a POST with no body, so the credential id travels only in the
            // path.
            await WrapExceptions(() => Client.Request($"settings/secure-printer/{assetId}/preferred-credential/{credentialId}")
                .WithOAuthBearerToken(token)
                .PostAsync(null));
        }

        /// <summary>
        /// Dispose does nothing. The injected Client is not disposed here, so its lifetime stays
        /// with whoever created it.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
