using System;
using System.Threading.Tasks;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Mps.Client.Mfp.Service.Commons.Constants;
using Mps.Client.Mfp.Service.Commons.Helpers;
using Newtonsoft.Json;
using Mps.Client.Mfp.Service.Commons.Web.Implementation;

namespace Mps.Client.Mfp.Service.Commons.Web.Interfaces
{
    public interface IClientStateSettingsResolver
    {
        Task<KeyboardAuthenticationType> GetKeyboardAuthenticationType(ISession session, Guid customerId, string vendor);

        Task<bool> GetEnableCardRegistration(ISession session, Guid customerId, string vendor, Guid assetId);

        Task<bool> GetEnablePinCode(Guid customerId, string vendor);

        Task<bool> GetDisplayJobOwner(Guid customerId);

        Task<int> GetNetworkTimeout(Guid customerId, Guid assetId);

        Task<bool> GetSecurePrintFailoverAllowedAsync(Guid customerId);

        Task<bool> GetSecurePrintFailoverForcedAsync(Guid customerId);

        Task<TouchlessPrintSettings> GetTouchlessPrintSettings(ISession session, Guid customerId, Guid assetId);

        Task<PrinterSupportedFinishingOptions> GetFinishingOptions(Guid customerId, Guid assetId);

        Task<bool> GetProfilingEnabledAsync(Guid customerId, Guid assetId);

        Task<bool> GetJobCostingEnabledAsync(Guid customerId);

        Task<bool> GetJobCostingPersonalAccountDisallowedAsync(Guid customerId);

        Task<bool> GetJobCostingApplyBillingOptionForCopyingOnlyAsync(Guid customerId);

        Task<bool> GetJobCostingCopyLockEnabledAsync(Guid customerId);

        Task<bool> GetAuthToHomeEnabledAsync(Guid customerId, Guid assetId);

        Task<SettingsCardReaderSupported> GetCardReaderSupportedAsync(Guid customerId, Guid assetId);

        Task<bool> GetPollRetryCardReaderRegistrationAsync(Guid customerId);

        Task<bool> GetEnableUiHelpAsync(Guid customerId);

        Task<bool> GetEvritroHomeIsReviewDocumentsAsync(Guid customerId, Guid assetId);

        Task<bool> GetBypassWalkupScreenAsync(Guid customerId);

        Task<bool> GetScanToEnabledAsync(Guid customerId, string vendor, Guid assetId);

        Task<bool> GetHidePrintAndRetainAsync(Guid customerId, Guid assetId);

        Task<bool> GetHidePrintOptionsAsync(Guid customerId, Guid assetId);

        Task<ScanToEmailSettings> GetScanToEmailSettingsAsync(Guid customerId, Guid assetId = default);

        Task<ScanToOffice365Settings> GetScanToOffice365SettingsAsync(Guid customerId, Guid assetId);

        Task<ScanToNetworkFolderSettings> GetScanToNetworkFolderSettingsAsync(Guid customerId, Guid assetId);

        Task<ScanToFaxSettings> GetScanToFaxSettingsAsync(Guid customerId, Guid assetId);

        Task<bool> GetForceOnPremiseHpHomeDeviceAuthViaOxpdAsync(Guid customerId);

        Task<bool> GetRicohForceLogoutIfUserBalanceInsufficientAsync(Guid customerId);

        bool GetIsCloudBasedSiteService();

        Task<bool> GetLocalLoginAttemptLoggingEnabled(Guid customerId);

        Task<bool> GetEnableUserAuthTtl(Guid customerId);

        Task<int> GetKeepaliveInterval(Guid customerId);

        Task<string> GetDefaultScanOptions(Guid customerId, string vendor, Guid assetId);

        Task<bool> GetMfp24CardTypeMissingErrorCorrection(Guid customerId);

        Task<AccessToMoreDeviceFunction?> GetAccessToMoreDeviceFunction(Guid customerId, Guid assetId);

        Task<ReleaseMethodsStatus> GetReleaseMethodsStatusAsync(Guid customerId, Guid assetId, string vendor);
    }
}
