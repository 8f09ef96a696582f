/*
 * Declares JSON data contracts and small helpers for a pull-print device data service. The
 * contracts cover job listing, release and deletion, card registration, provisioning, printer
 * credentials, device inventory and copy, fax and scan usage transactions. Errors turns each
 * failure kind into an Error that carries one shared context string, and Constants fixes the
 * service name, configuration key and base URL. Extension methods read and write a flag kept in a
 * request's JSON extension data, and classify job IDs by a fixed text prefix. Transaction objects
 * stamp their own identifier, times, source and schema version when they are built.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Evritro.Exceptions;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Net;

namespace Evritro.Mps.SecurePullPrint.iMFP
{
    /// <summary>
    /// Reads and writes the client-prints-code flag in
    /// GenerateCardRegistrationCodeRequest.AdditionalData. That dictionary is internal, so code
    /// outside this assembly uses these methods to reach the entry.
    /// </summary>
    public static class GenerateCardRegistrationCodeRequestExtensions
    {
        /// <summary>
        /// Key for the property that indicates whether the client prints the card registration code.
        /// </summary>
        public const string ClientPrintsCardRegistrationCodeKey = "ClientPrintsCardRegistrationCode";

        /// <summary> Gets whether the client prints the card registration code added to the request. </summary>
        /// <remarks> This version ignores invalid values. </remarks>
        /// <param name="request"> The request to get information from. </param>
        public static bool GetClientPrintsCardRegistrationCode(this GenerateCardRegistrationCodeRequest request)
        {
            // A missing key, a failed string cast or a failed Convert.ToBoolean all end at false.
            // For example, "true" or "TRUE" give true, a null string converts to false, and "yes"
            // throws FormatException, which the empty catch swallows.
            if (request.AdditionalData.ContainsKey(ClientPrintsCardRegistrationCodeKey))
            {
                try { return Convert.ToBoolean((string)request.AdditionalData[ClientPrintsCardRegistrationCodeKey]); }
                catch { }
            }

            return false;
        }

        /// <summary> Sets whether the client prints the card registration code on the added request. </summary>
        /// <remarks> If value is null any existing value will be removed. </remarks>
        /// <param name="request"> The request to change. </param>
        /// <param name="value"> The value to set. </param>
        public static void SetClientPrintsCardRegistrationCode(this GenerateCardRegistrationCodeRequest request, bool? value = null)
        {
            // Null clears the entry. Remove on an absent key returns false and does nothing else,
            // so clearing twice has no further effect.
            if (!value.HasValue)
            {
                request.AdditionalData.Remove(ClientPrintsCardRegistrationCodeKey);
            }
            else if (request.AdditionalData.ContainsKey(ClientPrintsCardRegistrationCodeKey))
            {
                request.AdditionalData[ClientPrintsCardRegistrationCodeKey] = value;
            }
            else
            {
                request.AdditionalData.Add(ClientPrintsCardRegistrationCodeKey, value);
            }

        }
    }
    public static class GuidExtension
    {
        /// <summary>
        /// The GUID prefix for MSUP jobs.
        /// </summary>
        public const string MsupGuidPrefix = "11111111-1111-1111-1111-";

        /// <summary>
        /// Identify whether the given ID is an MSUP guid.
        /// </summary>
        /// <param name="id">The job ID (GUID).</param>
        public static bool IsMsupJob(this Guid id)
        {
            return IsMsupJob(id.ToString());
        }

        /// <summary>
        /// Identify whether the given ID is an MSUP guid.
        /// </summary>
        /// <param name="id">The job ID (GUID).</param>
        public static bool IsMsupJob(this string id)
        {
            // For example, "11111111-1111-1111-1111-0000000000ab" matches, while any ID that
            // differs in its first 24 characters does not. The prefix holds only digits and
            // hyphens, so the case of the hex digits doesn't matter. A null string throws
            // NullReferenceException.
            return id.StartsWith(MsupGuidPrefix);
        }
    }
}
namespace Evritro.Mps.SecurePullPrint.iMFP.DataService
{
    /// <summary>
    /// One row of a status report: StatusCheckResponse holds one for the service itself and a list
    /// of them for its dependencies.
    /// </summary>
    public class ComponentStatus
    {
        public string Name { get; set; }

        public string Version { get; set; }

        public Status Status { get; set; }

        public string Error { get; set; }
    }
    /// <summary>
    /// ServiceName, ConfigKey and BasePath hold the same text but are separate constants, so
    /// changing one leaves the others as they are.
    /// </summary>
    public static class Constants
    {
        public const string ServiceName = "SecurePullPrintiMFPDataService";

        public const string ConfigKey = "SecurePullPrintiMFPDataService";

        public const string BasePath = "SecurePullPrintiMFPDataService";

        /// <summary>
        /// Computed once when the type initializes. TrimEnd strips any trailing slashes, so callers
        /// can append "/route" without doubling the separator; the current BasePath leaves nothing
        /// to trim.
        /// </summary>
        public static readonly string BaseUrl = $@"http://secure-pullprint-imfp-api/{BasePath}".TrimEnd('/');
    }
    /// <summary>
    /// Every factory builds a new Error through the private helper. Each passes the fixed Context,
    /// an error code equal to its own method name, an HTTP status, and user and admin messages.
    /// </summary>
    [Localizable]
    public static class Errors
    {
        /// <summary>
        /// A property rather than a constant, but it returns the same string on every read.
        /// </summary>
        public static string Context { get { return "SecurePullPrintiMFPDataServiceErrors"; } }

        public static Error AuthorizationError()
        {
            return Error(
                errorCode: "AuthorizationError",
                httpStatusCode: HttpStatusCode.Unauthorized,
                userMessage: "You are not authorized to access the requested resource.",
                adminMessage: "You are not authorized to access the requested resource.");
        }

        public static Error ForbiddenError()
        {
            return Error(
                errorCode: "ForbiddenError",
                httpStatusCode: HttpStatusCode.Forbidden,
                userMessage: "You are not authorized to access the requested resource.",
                adminMessage: "You are not authorized to access the requested resource.");
        }

        /// <summary>
        /// Only this factory and InvalidParameter use GenericErrorUserMessage. The exception name
        /// travels in parameters only; neither message has a placeholder for it.
        /// </summary>
        public static Error UnhandledException(string exceptionName)
        {
            return Error(
                errorCode: "UnhandledException",
                httpStatusCode: HttpStatusCode.InternalServerError,
                userMessage: GenericErrorUserMessage,
                adminMessage: "The operation failed due to an unhandled exception.",
                parameters: new { @exceptionName = exceptionName });
        }

        /// <summary>
        /// The placeholder is written {{Parameter}} while the anonymous member is parameter. The
        /// same spelling pattern holds below for Error, Operation, MacAddress and SerialNumber.
        /// </summary>
        public static Error InvalidParameter(string parameter)
        {
            return Error(
                errorCode: "InvalidParameter",
                httpStatusCode: HttpStatusCode.BadRequest,
                userMessage: GenericErrorUserMessage,
                adminMessage: "The operation failed due to an invalid {{Parameter}}.",
                parameters: new { @parameter = parameter });
        }

        public static Error JobAccessForbidden()
        {
            return Error(
                errorCode: "JobAccessForbidden",
                httpStatusCode: HttpStatusCode.Forbidden,
                userMessage: "Access to request job has been denied.",
                adminMessage: "Access to request job has been denied.");
        }

        public static Error JobReleaseError()
        {
            return Error(
                errorCode: "JobReleaseError",
                httpStatusCode: HttpStatusCode.InternalServerError,
                userMessage: "An error has occured during job release.",
                adminMessage: "An error has occured during job release.");
        }

        public static Error SentryRegistrationUnauthorized()
        {
            return Error(
                errorCode: "SentryRegistrationUnauthorized",
                httpStatusCode: HttpStatusCode.Unauthorized,
                userMessage: "Sentry device registration install token is not valid. Request new install token.",
                adminMessage: "Sentry device registration install token is not valid. Request new install token.");
        }

        public static Error SentryUnauthorized()
        {
            return Error(
                errorCode: "SentryUnauthorized",
                httpStatusCode: HttpStatusCode.Unauthorized,
                userMessage: "Invalid authorization for sentry.",
                adminMessage: "Invalid authorization for sentry.");
        }

        public static Error SentryCardSwipeAuthorizationFailed()
        {
            return Error(
                errorCode: "SentryCardSwipeAuthorizationFailed",
                httpStatusCode: HttpStatusCode.Unauthorized,
                userMessage: "An error occured during card swipe authentication.",
                adminMessage: "An error occured during card swipe authentication.");
        }

        public static Error IdentityServiceRegistrationFailure(string error)
        {
            return Error(
                errorCode: "IdentityServiceRegistrationFailure",
                httpStatusCode: HttpStatusCode.InternalServerError,
                userMessage: "Failed to register for client credentials; identity service fault '{{Error}}'",
                adminMessage: "Failed to register for client credentials; identity service fault '{{Error}}'",
                parameters: new { @error = error });
        }

        public static Error SecurePrinterProvisioningOperationNotImplemented(string operation)
        {
            return Error(
                errorCode: "SecurePrinterProvisioningOperationNotImplemented",
                httpStatusCode: HttpStatusCode.NotImplemented,
                userMessage: "The requested secure printer provisioning operation '{{Operation}}' has not implemented.",
                adminMessage: "The requested secure printer provisioning operation '{{Operation}}' has not implemented.",
                parameters: new { @operation = operation });
        }

        /// <summary>
        /// customerId goes into parameters although neither message names it. The MAC address and
        /// serial number appear only in the admin message.
        /// </summary>
        public static Error UpsertOutputAssetFailed(Guid customerId, string macAddress, string serialNumber)
        {
            return Error(
                errorCode: "UpsertOutputAssetFailed",
                httpStatusCode: HttpStatusCode.BadRequest,
                userMessage: "Failed to create/update the asset.",
                adminMessage: "Failed to create/update the asset with MAC address '{{MacAddress}}' and serial number '{{SerialNumber}}'.",
                parameters: new { @customerId = customerId, @macAddress = macAddress, @serialNumber = serialNumber });
        }

        public static Error GetCustomerSettingsFailed(Guid customerId)
        {
            return Error(
                errorCode: "GetCustomerSettingsFailed",
                httpStatusCode: HttpStatusCode.InternalServerError,
                userMessage: "Failed to get customer settings.",
                adminMessage: "Failed to get customer settings.",
                parameters: new { @customerId = customerId });
        }

        public static Error BillingAccountsMissingEmail()
        {
            return Error(
                errorCode: "BillingAccountsMissingEmail",
                httpStatusCode: HttpStatusCode.BadRequest,
                userMessage: "The required property email address is missing.",
                adminMessage: "The required property email address is missing.");
        }

        /// <summary>
        /// Inside this method, new Error(...) refers to the Error type, not to the method itself,
        /// because new requires a type.
        /// </summary>
        static Error Error(string errorCode, HttpStatusCode httpStatusCode, string userMessage, string adminMessage, object parameters = null)
        {
            return new Error(Context, errorCode, httpStatusCode, userMessage, adminMessage, parameters);
        }

        /// <summary>
        /// Declared after the methods that use it, which works because they read it at call time,
        /// after the static initializer has already run.
        /// </summary>
        public static readonly string GenericErrorUserMessage = "Oops! Something went wrong. If this problem persists, please contact your Administrator.";
    }
    public class StatusCheckResponse
    {
        public ComponentStatus Service { get; set; }

        public List<ComponentStatus> Dependencies { get; set; }
    }
}
namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    /// <summary>
    /// Carries an AssetId of its own, set independently of the AssetId on the enclosing
    /// BaseDocumentTransaction.
    /// </summary>
    public class CopyTransaction : DocumentTransactionContents
    {
        public Guid AssetId { get; set; }
    }
    public class CostCenter : MfpCostCenter
    {

    }
    /// <summary>
    /// Base contents for copy, fax and scan. DocumentTransaction&lt;T&gt; accepts only this type or
    /// a subclass of it as T.
    /// </summary>
    public class DocumentTransactionContents
    {
        public bool Duplex { get; set; }

        public string PaperSize { get; set; }

        public DocumentTransactionCounts Counts { get; set; }
    }
    /// <summary>
    /// The ranges take effect only where DataAnnotations validation runs: Copies, Pages and Sheets
    /// need at least 1, and PagesBW and PagesColor need at least 0. A default instance holds all
    /// zeros, so it fails on Copies, Pages and Sheets.
    /// </summary>
    public class DocumentTransactionCounts
    {
        [Range(1, Int32.MaxValue)]
        public int Copies { get; set; }

        [Range(1, Int32.MaxValue)]
        public int Pages { get; set; }

        [Range(0, Int32.MaxValue)]
        public int PagesBW { get; set; }

        [Range(0, Int32.MaxValue)]
        public int PagesColor { get; set; }

        [Range(1, Int32.MaxValue)]
        public int Sheets { get; set; }
    }
    public class DocumentTransactionType
    {
        public string Type { get; set; }

        public DateTime Time { get; set; }
    }
    public class DocumentTransactionUser
    {
        public string Name { get; set; }

        public string Domain { get; set; }
    }
    /// <summary>
    /// Property initializers stamp schema 2.0, source "Imfp", the current UTC time and a fresh
    /// Guid. They run for both constructors, so a deserialized object starts with them and then has
    /// them replaced by any matching JSON values.
    /// </summary>
    public abstract class BaseDocumentTransaction
    {
        protected BaseDocumentTransaction() { }

        /// <summary>
        /// Sets only customer, user and asset; every other value comes from the initializers.
        /// </summary>
        protected BaseDocumentTransaction(Guid customer, DocumentTransactionUser user, Guid assetId)
        {
            Customer = customer;
            User = user;
            AssetId = assetId;
        }

        public Guid Customer { get; set; }

        public Guid AssetId { get; set; }

        public DocumentTransactionUser User { get; set; }

        public Version SchemaVersion { get; set; } = new Version(2, 0);

        public string Source { get; set; } = "Imfp";

        public DateTime? SubmittedTime { get; set; } = DateTime.UtcNow;

        /// <summary>
        /// A new Guid per instance, so two transactions built from identical data still have
        /// different identifiers.
        /// </summary>
        public Guid Identifier { get; set; } = Guid.NewGuid();

        /// <summary>
        /// Each of the three concrete subclasses overrides this with an initializer that fixes Type
        /// and stamps Time. Derived initializers run before base ones, so Time is read from
        /// DateTime.UtcNow just before SubmittedTime, and the two can differ slightly.
        /// </summary>
        public abstract DocumentTransactionType Transaction { get; set; }
    }
    public abstract class DocumentTransaction<T> : BaseDocumentTransaction
        where T : DocumentTransactionContents
    {
        protected DocumentTransaction() { }

        /// <summary>
        /// Passes the shared fields to the base constructor, then stores the typed contents.
        /// </summary>
        protected DocumentTransaction(Guid customer, DocumentTransactionUser user, Guid assetId, T contents) : base(customer, user, assetId)
        {
            Contents = contents;
        }

        public T Contents { get; set; }
    }
    public class FaxDocumentTransaction : DocumentTransaction<FaxTransaction>
    {
        /// <summary>
        /// Type is "Fax" here, "Scan" and "Copy" in the sibling classes. The setter still lets
        /// callers or deserialization replace the whole Transaction object.
        /// </summary>
        public override DocumentTransactionType Transaction { get; set; } = new DocumentTransactionType() { Type = "Fax", Time = DateTime.UtcNow };
        public FaxDocumentTransaction() { }
        public FaxDocumentTransaction(Guid customer, DocumentTransactionUser user, Guid assetId, FaxTransaction contents) : base(customer, user, assetId, contents) { }
    }
    public class ScanDocumentTransaction : DocumentTransaction<ScanTransaction>
    {
        public override DocumentTransactionType Transaction { get; set; } = new DocumentTransactionType() { Type = "Scan", Time = DateTime.UtcNow };
        public ScanDocumentTransaction() { }
        public ScanDocumentTransaction(Guid customer, DocumentTransactionUser user, Guid assetId, ScanTransaction contents) : base(customer, user, assetId, contents) { }
    }
    public class CopyDocumentTransaction : DocumentTransaction<CopyTransaction>
    {
        public override DocumentTransactionType Transaction { get; set; } = new DocumentTransactionType() { Type = "Copy", Time = DateTime.UtcNow };
        public CopyDocumentTransaction() { }
        public CopyDocumentTransaction(Guid customer, DocumentTransactionUser user, Guid assetId, CopyTransaction contents) : base(customer, user, assetId, contents) { }
    }
    public class EmailCardRegistrationCodeRequest
    {
        public EmailCardRegistrationCodeRequest()
        {
            AdditionalData = new Dictionary<string, JToken>();
        }

        [Required]
        [RegularExpression(@"^\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$")]
        public string Email { get; set; }

        [Required]
        public string Card { get; set; }

        /// <summary>
        /// JSON members with no matching property are collected here and written back out on
        /// serialization. The constructor's empty dictionary keeps it non-null.
        /// </summary>
        [JsonExtensionData]
        internal IDictionary<string, JToken> AdditionalData { get; set; }
    }
    public class FaxTransaction : DocumentTransactionContents
    {
        public Guid AssetId { get; set; }

        public string PhoneNumber { get; set; }

        public string RemoteStationId { get; set; }
    }
    public class GenerateCardRegistrationCodeRequest
    {
        public GenerateCardRegistrationCodeRequest()
        {
            AdditionalData = new Dictionary<string, JToken>();
        }

        /// <summary>
        /// Card and PrinterAddress must be present; PrinterIpAddress is optional.
        /// </summary>
        [Required]
        public string Card { get; set; }

        [Required]
        public string PrinterAddress { get; set; }

        public string PrinterIpAddress { get; set; }

        /// <summary>
        /// Also holds the ClientPrintsCardRegistrationCode entry managed by the extension methods.
        /// Because the constructor creates the dictionary, those methods work on a freshly built
        /// request.
        /// </summary>
        [JsonExtensionData]
        internal IDictionary<string, JToken> AdditionalData { get; set; }
    }
    public class GenerateCardRegistrationCodeResponse
    {
        public string Code { get; set; }

        public bool ClientPrintsCardRegistrationCode { get; set; }
    }
    public class Job
    {
        public string Identifier { get; set; }

        public string DocumentName { get; set; }

        public string JobPdl { get; set; }

        public DateTime? SubmittedTime { get; set; }

        public int TotalPages { get; set; }

        /// <summary>
        /// Supported options use nullable flags per feature, while SubmittedOptions carries
        /// concrete values.
        /// </summary>
        public JobSupportedOptions SupportedOptions { get; set; }

        public JobSubmittedOptions SubmittedOptions { get; set; }

        public string Owner { get; set; }

        public Dictionary<string, string> AdditionalData { get; set; }
    }
    public class JobSupportedOptions
    {
        public bool? Retain { get; set; }

        public JobSupportedFinishingOptions Finishing { get; set; }
    }
    public class JobSupportedFinishingOptions
    {
        public bool? Copies { get; set; }

        public bool? Duplex { get; set; }

        public bool? Mono { get; set; }
    }
    public class JobSubmittedOptions
    {
        public JobFinishingOptions Finishing { get; set; }
    }
    /// <summary>
    /// Duplex is a string here but a bool? in ReleaseJobFinishingOptions, so values move between
    /// the two only through explicit conversion.
    /// </summary>
    public class JobFinishingOptions
    {
        public int Copies { get; set; }

        public string Duplex { get; set; }

        public bool Mono { get; set; }

        public AdvancedOption[] AdvancedOptions { get; set; }

        public Dictionary<string, string> AdditionalOptions { get; set; }
    }
    public class DeleteAllJobsRequest
    {
    }
    /// <summary>
    /// Adds the chosen job identifiers and the asset to the empty base request.
    /// </summary>
    public class DeleteJobsRequest : DeleteAllJobsRequest
    {
        public string[] Jobs { get; set; }

        public Guid AssetId { get; set; }
    }
    public class JobDeleteEntry
    {
        public string Identifier { get; set; }
        public string Message { get; set; }
        public JobDeleteEntryStatus Status { get; set; }
    }
    public class JobDelete
    {
        public JobDeleteEntry[] Jobs { get; set; }
    }
    /// <summary>
    /// ReleasedJobs is Guid[] here but string[] in SecureJobReleaseStatus. Moving values between
    /// the two means parsing or formatting each Guid.
    /// </summary>
    public class JobRelease
    {
        public string Id { get; set; }

        public IList<JobReleaseEntry> Jobs { get; set; }

        public SecureJobReleaseStatusEnum Status { get; set; }

        public SecureJobReleaseProgress Progress { get; set; }

        public SecureJobReleaseMessage ErrorMessage { get; set; }

        public Guid[] ReleasedJobs { get; set; }

        public DownloadCredentials DownloadCredentials { get; set; }
    }
    public class JobReleaseEntry
    {
        public string Identifier { get; set; }

        public JobReleaseStatus ReleaseStatus { get; set; }

        public string Message { get; set; }

        public string JobPdl { get; set; }

        public string DownloadUrl { get; set; }

        public JobFinishingOptions Finishing { get; set; }
    }
    /// <summary>
    /// Carries a registration code and client-prints flag like
    /// GenerateCardRegistrationCodeResponse, plus a job count.
    /// </summary>
    public class SentryJobRelease
    {
        public SentryJobReleaseStatusEnum Status { get; set; }

        public string Code { get; set; }

        public bool ClientPrintsCardRegistrationCode { get; set; }

        public int NumberOfJobs { get; set; }
    }
    public class DownloadCredentials
    {
        public string Username { get; set; }
        public string Password { get; set; }
    }
    public class LocalizedThemeResponse
    {
        public string Version { get; set; }

        public List<LocalizedTheme> Themes { get; set; }
    }
    public class LocalizedTheme
    {
        public string Language { get; set; }

        public Dictionary<string, string> Mfp { get; set; }
    }
    public sealed class SelectedPayment : MfpPayment
    {

    }
    public class MfpPayment
    {
        public bool IsPersonalAccount { get; set; }

        /// <summary>
        /// Defaults to true, so JSON that omits the member leaves it true.
        /// </summary>
        public bool CopyAvailable { get; set; } = true;

        public string SelectedCostCenter { get; set; }

        public MfpCostCenter ValidateMfpCostCenter { get; set; }

    }
    public class MfpCostCenter
    {
        public string CodeName { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Derived from Balance: null gives false, and 0 gives true. It has no setter, so Json.NET
        /// writes it out but never reads it back in.
        /// </summary>
        public bool HasBalance { get => Balance.HasValue; }

        public decimal? Balance { get; set; }
    }
    public class PagedQueryResponse<TModel> : QueryResponse<TModel>
        where TModel : class
    {
        public PagedQueryResponse()
        {
        }

        /// <summary>
        /// Passes a null count to the base constructor and leaves both page links null.
        /// </summary>
        public PagedQueryResponse(IEnumerable<TModel> items)
            : base(items, null)
        {
        }

        public PagedQueryResponse(IEnumerable<TModel> items, int? count)
            : base(items, count)
        {
        }

        public PagedQueryResponse(IEnumerable<TModel> items, int? count, string nextPageLink, string previousPageLink = null)
            : base(items, count)
        {
            NextPageLink = nextPageLink;
            PreviousPageLink = previousPageLink;
        }

        /// <summary>
        /// Chains to the copying constructor with both links null.
        /// </summary>
        public PagedQueryResponse(QueryResponse<TModel> response)
            : this(response, null, null)
        {
        }

        public PagedQueryResponse(QueryResponse<TModel> response, string nextPageLink, string previousPageLink = null)
            : base(response)
        {
            NextPageLink = nextPageLink;
            PreviousPageLink = previousPageLink;
        }

        public string PreviousPageLink { get; set; }

        public string NextPageLink { get; set; }
    }
    public class Permissions
    {
        public string[] Deny { get; set; }
    }
    public class PrinterCredentialsResponse
    {
        public List<PrinterCredential> PrinterCredentials { get; set; }
    }
    public class PrinterCredential
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public int Priority { get; set; }

        public bool IsPreferred { get; set; }

        public string Username { get; set; }

        public List<string> Passwords { get; set; }

        public string Manufacturer { get; set; }

        public DateTime ValidFrom { get; set; }

        public DateTime ValidTo { get; set; }

        public XeroxExtraData XeroxData { get; set; }
    }
    public class XeroxExtraData
    {
        public SnmpV3 Snmp { get; set; }

        public int HttpPort { get; set; }

        public int HttpsPort { get; set; }

        public Ldap Ldap { get; set; }
    }
    public class SnmpV3
    {
        public string Username { get; set; }

        public string AuthenticationProtocol { get; set; }

        public string AuthenticationPassphrase { get; set; }

        public string PrivacyProtocol { get; set; }

        public string PrivacyPassphrase { get; set; }

        public string ContextName { get; set; }
    }
    public class Ldap
    {
        public string UserName { get; set; }

        public string Password { get; set; }

        public string Group { get; set; }
    }
    /// <summary>
    /// Count is stored as given and is not computed from Items.
    /// </summary>
    public class QueryResponse<TModel>
        where TModel : class
    {
        public QueryResponse()
        {
        }

        public QueryResponse(IEnumerable<TModel> items, int? count)
        {
            Items = items;
            Count = count;
        }

        /// <summary>
        /// Copies the Items reference, so both responses share one enumerable. A null response
        /// throws NullReferenceException.
        /// </summary>
        public QueryResponse(QueryResponse<TModel> response)
        {
            Items = response.Items;
            Count = response.Count;
        }

        public int? Count { get; set; }

        public IEnumerable<TModel> Items { get; set; }
    }
    /// <summary>
    /// Base for the sentry, selected-jobs and release-all requests, which all inherit AssetId and
    /// IsDownload. IsDownload stays null when the member is not sent.
    /// </summary>
    public class ReleaseAllJobsRequest
    {
        public Guid AssetId { get; set; }

        public bool? IsDownload { get; set; }
    }
    public class SentryReleaseAllJobsRequest : ReleaseAllJobsRequest
    {
        public string CardHash { get; set; }
    }
    public class ReleaseJobsRequest : ReleaseAllJobsRequest
    {
        public ReleaseJobRequest[] Jobs { get; set; }
    }
    public class ReleaseJobRequest
    {
        public string Identifier { get; set; }

        public ReleaseJobOptionsRequest Options { get; set; }
    }
    public class ReleaseJobOptionsRequest
    {
        public bool? Retain { get; set; }

        public ReleaseJobFinishingOptions Finishing { get; set; }
    }
    public class ReleaseJobFinishingOptions
    {
        /// <summary>
        /// A null value passes, because RangeAttribute treats null as valid; 0 and 1000 fail.
        /// </summary>
        [Range(1, 999)]
        public int? Copies { get; set; }

        public bool? Duplex { get; set; }

        public bool? Mono { get; set; }

        public AdvancedOption[] AdvancedOptions { get; set; }
    }
    public class RuntimeDataResponse
    {
        public Guid CustomerId { get; set; }
        public Guid AssetId { get; set; }
        public string RuntimeData { get;set; }
    }
    public class ScanTransaction : DocumentTransactionContents
    {
        /// <summary>
        /// Values are explicit, and Unknown = 0 is what an unset DestinationType holds.
        /// </summary>
        public enum ScanDestinationType
        {
            Unknown = 0,
            File = 1,
            Email = 2,
            Device = 3,
            DocumentManagementSystem = 4
        }

        public Guid AssetId { get; set; }

        public ScanDestinationType DestinationType { get; set; }

        /// <summary>
        /// A public field rather than a property; Json.NET serializes public fields by default, so
        /// it appears in JSON like the properties around it.
        /// </summary>
        public string Destination;
    }
    /// <summary>
    /// Shares Id, Status, Progress and ErrorMessage with JobRelease but has no job entries or
    /// download credentials.
    /// </summary>
    public class SecureJobReleaseStatus
    {
        public string Id { get; set; }

        public SecureJobReleaseStatusEnum Status { get; set; }

        public SecureJobReleaseProgress Progress { get; set; }

        public SecureJobReleaseMessage ErrorMessage { get; set; }

        public string[] ReleasedJobs { get; set; }
    }
    public class SecureJobReleaseProgress
    {
        public int Total { get; set; }
        public int Released { get; set; }
    }
    /// <summary>
    /// The member names line up with the arguments Errors passes to Error. Here, though, Parameters
    /// is a string-to-string map.
    /// </summary>
    public class SecureJobReleaseMessage
    {
        public string ErrorContext { get; set; }

        public string ErrorCode { get; set; }

        public string UserMessage { get; set; }

        public string AdminMessage { get; set; }

        public Dictionary<string, string> Parameters { get; set; }
    }
}
namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    public class CustomerDevices
    {
        public ExtendedDevices Devices { get; set; }
        public string CustomerGuid { get; set; }
        public string TenantGroupGuid { get; set; }
        public string AgentGuid { get; set; }
        public string EventType { get; set; }
        public string ExternalReference { get; set; }
        public string CollectedBy { get; set; }
    }
    /// <summary>
    /// Derives from List, so it serializes as a JSON array of ExtendedDevice objects.
    /// </summary>
    public class ExtendedDevices : List<ExtendedDevice>
    {
    }
    public class ExtendedDevice
    {
        public Device RawDevice { get; set; }
    }
    public class Device
    {
        public SnmpSettings SnmpSettings { get; set; }

        public bool? ErrorsEncountered { get; set; }

        public string CollectionProfile { get; set; }

        public bool? ColorSupported { get; set; }

        public string SystemLocation { get; set; }

        public string Location { get; set; }

        public string SystemDescription { get; set; }

        public string SystemName { get; set; }

        public string DeviceDescription { get; set; }

        public string FirmwareVersion { get; set; }

        public string AssetNumber { get; set; }

        public string SerialNumber { get; set; }

        public string Model { get; set; }

        public string Make { get; set; }

        public string MacAddress { get; set; }

        public string Hostname { get; set; }

        public string IPAddress { get; set; }

        public DateTime ReadTime { get; set; }

        public string DeviceChecksum { get; set; }

        public string AssetGuid { get; set; }

        public string Identifier { get; set; }

        public string IppUrl { get; set; }
    }
    public class SnmpSettings
    {
        public string Community { get; set; }

        public int Port { get; set; }

        public string ConfigurationGuid { get; set; }
    }
    public class SecurePrinterProvisioningAttachSentryRequest
    {
        public string MacAddress { get; set; }

        public string NetworkAddress { get; set; }

        /// <summary>
        /// Extension data for JSON members without a matching property. It is internal and has no
        /// accessor methods in this code.
        /// </summary>
        [JsonExtensionData]
        internal IDictionary<string, JToken> AdditionalData { get; set; }
    }
    public class SecurePrinterProvisioningAttachSentryResponse
    {
        public Guid? AssetId { get; set; }
    }
    /// <summary>
    /// An empty class serializes as an empty JSON object, as do the other empty request and
    /// response types below.
    /// </summary>
    public class SecurePrinterProvisioningDeleteSecureMfpResponse
    {
    }
    public class SecurePrinterProvisioningDetachSentryRequest
    {
    }
    public class SecurePrinterProvisioningDetachSentryResponse
    {
    }
    public class SecurePrinterProvisioningPostAssetRequest
    {
        public string IPv4Address { get; set; }

        public string IPv6Address { get; set; }

        public string MacAddress { get; set; }

        public string SerialNumber { get; set; }

        public string Make { get; set; }

        public string Model { get; set; }
    }
    public class SecurePrinterProvisioningPostAssetResponse
    {
        public Guid AssetId { get; set; }

        public string Token { get; set; }
    }
    public class SecurePrinterProvisioningPostSecureMfpRequest
    {
        public Guid AssetId { get; set; }

        public SecureMfpUserAuthenticationEnabled UserAuthenticationEnabled { get; set; }

        public SecureMfpAdminCredentials AdminCredentials { get; set; }

        public bool DuplexSupported { get; set; }

        public ProvisioningToolInfo ProvisioningToolInfo { get; set; }
    }
    public class SecurePrinterProvisioningPostSecureMfpResponse
    {
    }
    public class SecureMfpUserAuthenticationEnabled
    {
        public bool Card { get; set; }

        public bool Keyboard { get; set; }
    }
    public class SecureMfpAdminCredentials
    {
        public string Username { get; set; }
        public IList<string> Passwords { get; set; }
    }
}
