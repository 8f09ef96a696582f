using System;
using System.Threading.Tasks;
using ElteLix.Mps.Client.Mfp.AssetTokenValidator.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Mps.Client.Mfp.Service.Commons.Constants;
using Mps.Client.Mfp.Service.Commons.Interfaces;
using Mps.Client.Mfp.Service.Commons.Web.Implementation;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;

namespace Security.Tests.ServiceCommons
{
    internal sealed class SilentLogger : ILogger
    {
        public bool IncludeVerbose { get; set; }
        public void Log(Vendor vendor, string messageFormat, params object[] args) { }
        public void LogError(Vendor vendor, string messageFormat, params object[] args) { }
        public void LogError(Vendor vendor, Exception exception, string messageFormat, params object[] args) { }
        public void LogVerbose(Vendor vendor, string messageFormat, params object[] args) { }
    }

    internal sealed class SilentLogProvider : ILogProvider
    {
        public ILogger Runtime { get; } = new SilentLogger();
        public ILogger Deployment { get; } = new SilentLogger();
        public ILogger Timing { get; } = new SilentLogger();
    }

    /// <summary>
    /// Accepts exactly one token, as the identity service would accept only the tokens it issued.
    /// </summary>
    internal sealed class SingleTokenValidator : IAssetTokenValidator
    {
        public const string ValidToken = "valid-asset-token";

        public void ValidateBasicAuthHeader(string basicAuthHeader)
        {
            var credentials = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(basicAuthHeader.Substring("Basic ".Length)));
            ValidateToken(credentials.Substring(credentials.IndexOf(':') + 1));
        }

        public void ValidateToken(string token)
        {
            if (token != ValidToken)
            {
                throw new UnauthorizedAccessException("Unknown asset token.");
            }
        }
    }

    internal sealed class AttestationSettings : IAttestationTokenValidationSettings
    {
        public bool Required { get; set; } = true;
        public AttestationTokenValidationRequirement PreCheckAssetTokenValidationRequirement() => AttestationTokenValidationRequirement.DetermineAtRuntime;
        public Task<bool> CheckIsAssetTokenValidationRequiredAsync() => Task.FromResult(Required);
        public string IdentityServiceUri => "http://127.0.0.1/";
    }

    internal sealed class ThrottlingEnvironment : IThrottlingEnvironment
    {
        public bool ThrottlingEnabled => true;
        public int AllowedConnectionsPerMinute { get; set; } = 2;
    }

    internal sealed class ExecutionEnvironment : IExecutionEnvironment
    {
        public string AssemblyMajorVersion => "4";
        public string AssemblyVersion => "4.2.0.0";
        public string HostName => "127.0.0.1";
    }

    /// <summary>
    /// Settings resolver that only answers the scan-to-email and scan-to-fax settings a test sets.
    /// </summary>
    internal sealed class EmailSettingsResolver : IClientStateSettingsResolver
    {
        public ScanToEmailSettings ScanToEmailSettings { get; set; }

        public ScanToFaxSettings ScanToFaxSettings { get; set; }

        public Task<KeyboardAuthenticationType> GetKeyboardAuthenticationType(ISession session, Guid customerId, string vendor) => throw new NotSupportedException();

        public Task<bool> GetEnableCardRegistration(ISession session, Guid customerId, string vendor, Guid assetId) => throw new NotSupportedException();

        public Task<bool> GetEnablePinCode(Guid customerId, string vendor) => throw new NotSupportedException();

        public Task<bool> GetDisplayJobOwner(Guid customerId) => throw new NotSupportedException();

        public Task<int> GetNetworkTimeout(Guid customerId, Guid assetId) => throw new NotSupportedException();

        public Task<bool> GetSecurePrintFailoverAllowedAsync(Guid customerId) => throw new NotSupportedException();

        public Task<bool> GetSecurePrintFailoverForcedAsync(Guid customerId) => throw new NotSupportedException();

        public Task<TouchlessPrintSettings> GetTouchlessPrintSettings(ISession session, Guid customerId, Guid assetId) => throw new NotSupportedException();

        public Task<PrinterSupportedFinishingOptions> GetFinishingOptions(Guid customerId, Guid assetId) => throw new NotSupportedException();

        public Task<bool> GetProfilingEnabledAsync(Guid customerId, Guid assetId) => throw new NotSupportedException();

        public Task<bool> GetJobCostingEnabledAsync(Guid customerId) => throw new NotSupportedException();

        public Task<bool> GetJobCostingPersonalAccountDisallowedAsync(Guid customerId) => throw new NotSupportedException();

        public Task<bool> GetJobCostingApplyBillingOptionForCopyingOnlyAsync(Guid customerId) => throw new NotSupportedException();

        public Task<bool> GetJobCostingCopyLockEnabledAsync(Guid customerId) => throw new NotSupportedException();

        public Task<bool> GetAuthToHomeEnabledAsync(Guid customerId, Guid assetId) => throw new NotSupportedException();

        public Task<SettingsCardReaderSupported> GetCardReaderSupportedAsync(Guid customerId, Guid assetId) => throw new NotSupportedException();

        public Task<bool> GetPollRetryCardReaderRegistrationAsync(Guid customerId) => throw new NotSupportedException();

        public Task<bool> GetEnableUiHelpAsync(Guid customerId) => throw new NotSupportedException();

        public Task<bool> GetEvritroHomeIsReviewDocumentsAsync(Guid customerId, Guid assetId) => throw new NotSupportedException();

        public Task<bool> GetBypassWalkupScreenAsync(Guid customerId) => throw new NotSupportedException();

        public Task<bool> GetScanToEnabledAsync(Guid customerId, string vendor, Guid assetId) => throw new NotSupportedException();

        public Task<bool> GetHidePrintAndRetainAsync(Guid customerId, Guid assetId) => throw new NotSupportedException();

        public Task<bool> GetHidePrintOptionsAsync(Guid customerId, Guid assetId) => throw new NotSupportedException();

        public Task<ScanToEmailSettings> GetScanToEmailSettingsAsync(Guid customerId, Guid assetId) => Task.FromResult(ScanToEmailSettings);

        public Task<ScanToOffice365Settings> GetScanToOffice365SettingsAsync(Guid customerId, Guid assetId) => throw new NotSupportedException();

        public Task<ScanToNetworkFolderSettings> GetScanToNetworkFolderSettingsAsync(Guid customerId, Guid assetId) => throw new NotSupportedException();

        public Task<ScanToFaxSettings> GetScanToFaxSettingsAsync(Guid customerId, Guid assetId) => Task.FromResult(ScanToFaxSettings);

        public Task<bool> GetForceOnPremiseHpHomeDeviceAuthViaOxpdAsync(Guid customerId) => throw new NotSupportedException();

        public Task<bool> GetRicohForceLogoutIfUserBalanceInsufficientAsync(Guid customerId) => throw new NotSupportedException();

        public bool GetIsCloudBasedSiteService() => throw new NotSupportedException();

        public Task<bool> GetLocalLoginAttemptLoggingEnabled(Guid customerId) => throw new NotSupportedException();

        public Task<bool> GetEnableUserAuthTtl(Guid customerId) => throw new NotSupportedException();

        public Task<int> GetKeepaliveInterval(Guid customerId) => throw new NotSupportedException();

        public Task<string> GetDefaultScanOptions(Guid customerId, string vendor, Guid assetId) => throw new NotSupportedException();

        public Task<bool> GetMfp24CardTypeMissingErrorCorrection(Guid customerId) => throw new NotSupportedException();

        public Task<AccessToMoreDeviceFunction?> GetAccessToMoreDeviceFunction(Guid customerId, Guid assetId) => throw new NotSupportedException();

        public Task<ReleaseMethodsStatus> GetReleaseMethodsStatusAsync(Guid customerId, Guid assetId, string vendor) => throw new NotSupportedException();
    }
}
