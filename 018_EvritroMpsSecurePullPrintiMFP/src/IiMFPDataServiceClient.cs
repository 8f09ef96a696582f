/*
 * Declares the asynchronous calls made to a data service, grouped by area: permissions, component
 * versions, client registration, job release and deletion, usage transaction logging, printer
 * provisioning, settings, card self-registration, themes, cost, runtime data, balance, cost
 * centres, payment and user info. Every method takes a token string as its first argument, so
 * callers supply authorization on each call. Every method returns a Task, which carries a result
 * where the call yields data.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Evritro.Rest;

namespace Evritro.Mps.SecurePullPrint.iMFP
{
    public interface IiMFPDataServiceClient
    {
        #region // Permissions

        /// <summary>
        /// assetId is optional and defaults to null, as it also does in GetJobsAsync and
        /// GetSettingsAsync.
        /// </summary>
        Task<Permissions> GetPermissionsAsync(string token, Guid? assetId = default);

        #endregion

        #region // Versions

        Task<Dictionary<string, string>> GetComponentVersionsAsync(string token);

        #endregion

        #region Client Registration

        /// <summary>
        /// Yields client credentials for the given customer id and name.
        /// </summary>
        Task<IClientCredentials> RegisterClientAsync(string token, Guid customerId, string name);

        #endregion

        #region // Release

        /// <summary>
        /// Returns one page of jobs; limit defaults to 0 when not passed.
        /// </summary>
        Task<PagedQueryResponse<Job>> GetJobsAsync(string token, Guid? assetId = null, int limit = default);
        Task<Job> GetJobByIdAsync(string token, Guid jobGuid);
        Task DeleteJobByIdAsync(string token, Guid jobGuid);
        /// <summary>
        /// The all-jobs and selected-jobs variants take different request types, but both return a
        /// JobRelease.
        /// </summary>
        Task<JobRelease> ReleaseAllJobsAsync(string token, ReleaseAllJobsRequest request);
        Task<JobRelease> ReleaseJobsAsync(string token, ReleaseJobsRequest request);
        /// <summary>
        /// Takes a Guid id and returns a SecureJobReleaseStatus, apart from the single-job lookups
        /// keyed by jobGuid.
        /// </summary>
        Task<SecureJobReleaseStatus> ReleaseJobsStatusAsync(string token, Guid id);
        Task<SentryJobRelease> SentryReleaseAllJobsAsync(string token, SentryReleaseAllJobsRequest request);

        #endregion

        #region // Delete

        Task<JobDelete> DeleteAllJobsAsync(string token, DeleteAllJobsRequest request);
        Task<JobDelete> DeleteJobsAsync(string token, DeleteJobsRequest request);

        #endregion

        #region // Transaction Logging

        Task CreateCopyTransactionAsync(string token, CopyTransaction request);
        Task CreateFaxTransactionAsync(string token, FaxTransaction request);
        Task CreateScanTransactionAsync(string token, ScanTransaction request);

        #endregion

        #region // Provisioning

        /// <summary>
        /// Generic form that takes a string fragment and any response type; the ping, installed,
        /// uninstalled and validated-install calls below each fix the response type and take no
        /// fragment.
        /// </summary>
        Task SecurePrinterProvisioningResponseAsync<TResponse>(string token, string fragment, TResponse response);
        Task SecurePrinterProvisioningPingResponseAsync(string token, PingResponse response);
        Task SecurePrinterProvisioningInstalledResponseAsync(string token, InstallResponse response);
        Task SecurePrinterProvisioningUninstalledResponseAsync(string token, UninstallResponse response);

        Task SecurePrinterProvisioningValidatedInstallResponseAsync(string token,
            ValidatedInstallResponse response);

        Task SecurePrinterProvisioningExecutionProgressAsync(string token, string workflowId, ExecutionProgress request);

        Task<SecurePrinterProvisioningAttachSentryResponse> SecurePrinterProvisioningAttachSentryAsync(string token,
            SecurePrinterProvisioningAttachSentryRequest request);

        Task<SecurePrinterProvisioningDetachSentryResponse> SecurePrinterProvisioningDetachSentryAsync(string token,
            SecurePrinterProvisioningDetachSentryRequest request);

        Task DiscoverAssetAsync(string token, CustomerDevices request);

        #endregion

        #region // Provisioning - Assets

        Task<SecurePrinterProvisioningPostAssetResponse> SecurePrinterProvisioningPostAssetAsync(string token,
            SecurePrinterProvisioningPostAssetRequest request);

        #endregion

        #region // Provisioning - Secure MFPs

        Task<SecurePrinterProvisioningPostSecureMfpResponse> SecurePrinterProvisioningPostSecureMfpAsync(string token,
            SecurePrinterProvisioningPostSecureMfpRequest request);

        /// <summary>
        /// Unlike the post call, removal is keyed only by an asset id rather than by a request
        /// object.
        /// </summary>
        Task<SecurePrinterProvisioningDeleteSecureMfpResponse> SecurePrinterProvisioningDeleteSecureMfpAsync(
            string token, Guid assetId);

        #endregion

        #region // Settings

        Task<SettingsResponse> GetSettingsAsync(string token, Guid? assetId = null);

        #endregion

        #region // Settings - Secure MFPs

        Task<SecurePrinterSettingsResponse> GetSecurePrinterSettingsAsync(string token, Guid assetId);
        Task<PrinterCredentialsResponse> GetCredentialsAsync(string token, Guid assetId, string manufacturer);
        Task SetPreferredCredentialAsync(string token, Guid assetId, string credentialId);
        /// <summary>
        /// Takes the same SecurePrinterSettingsResponse type that GetSecurePrinterSettingsAsync
        /// returns, so a fetched value can be sent back after changes.
        /// </summary>
        Task SetSecurePrinterSettingsAsync(string token, Guid assetId, SecurePrinterSettingsResponse request);

        #endregion

        #region // Self Regist

        Task<GenerateCardRegistrationCodeResponse> GenerateCardRegistrationCodeAsync(string token, GenerateCardRegistrationCodeRequest request);
        Task EmailCardRegistrationCodeAsync(string token, EmailCardRegistrationCodeRequest request);

        #endregion

        #region // Theme

        Task<ThemeResponse> GetThemeAsync(string token, string theme);
        Task<LocalizedThemeResponse> GetLocalizedThemeAsync(string token, string theme);
        Task<string> GetHelpLinkAsync(string token, string key);

        #endregion

        #region // Cost

        Task<string> GetJobCostPresentationAsync(string token, double cost);
        /// <summary>
        /// Returns four levels of nested string-keyed dictionaries whose innermost values are int
        /// counts.
        /// </summary>
        Task<Dictionary<string, Dictionary<string, Dictionary<string, Dictionary<string, int>>>>> GetCopyCountAsync(string token);

        #endregion

        #region // RuntimeData

        Task<RuntimeDataResponse> GetRuntimeDataAsync(string token, Guid assetId);
        /// <summary>
        /// Takes the type GetRuntimeDataAsync returns, but unlike the getter it has no separate
        /// asset id parameter.
        /// </summary>
        Task SetRuntimeDataAsync(string token, RuntimeDataResponse request);

        #endregion

        #region // Balance/Deposit

        Task<UserBalance> GetUserBalanceAsync(string token);

        #endregion

        #region // Costs Center

        /// <summary>
        /// Returns a page of cost centres for a codeLike string; amount defaults to 0.
        /// </summary>
        Task<PagedQueryResponse<CostCenter>> GetCostCentersAsync(string token, string codeLike, int amount = default);

        #endregion

        #region // Payment

        /// <summary>
        /// Unlike the other methods, these two lack the Async suffix, though they still return
        /// Tasks.
        /// </summary>
        Task<SelectedPayment> SetSelectedPayment(string token, SelectedPayment request);
        Task<SelectedPayment> GetSelectedPayment(string token);

        #endregion

        #region // UserInfo

        Task<UserInfo> GetUserInfoAsync(string token);

        /// <summary>
        /// resource is optional and defaults to null.
        /// </summary>
        Task<ExternalAccessToken> GetOffice365DocumentStorageTokenAsync(string token, string resource = null);

        #endregion
    }
}
