/*
 * Answers client-state questions about a customer's devices by reading settings through the
 * settings service. Most methods forward a single lookup unchanged; the ones that combine values
 * are keyboard sign-in type, card registration, touchless print settings, finishing options and
 * release-method status. Card registration depends on release-method status when the auth workflow
 * is defined in settings. Finishing options and release-method status both read device settings
 * and fall back to fixed defaults when that lookup throws or returns nothing, and default scan
 * options are delegated to the vendor-specific provider.
 */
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

namespace Mps.Client.Mfp.Service.Commons.Web.Implementation
{
    public class ClientStateSettingsResolver : IClientStateSettingsResolver
    {
        private readonly ISppSettingsService _sppSettingsService;
        private readonly ILogProvider _logProvider;
        private readonly IScanServiceEnvironment _scanServiceEnvironment;
        private readonly IVendorSpecificDefaultScanOptionProvider _vendorSpecificDefaultScanOptionProvider;

        public ClientStateSettingsResolver(ILogProvider logProvider, ISppSettingsService sppSettingsService,
                                           IScanServiceEnvironment scanServiceEnvironment, IVendorSpecificDefaultScanOptionProvider vendorSpecificDefaultScanOptionProvider)
        {
            _logProvider = logProvider;
            _sppSettingsService = sppSettingsService;
            _scanServiceEnvironment = scanServiceEnvironment;
            _vendorSpecificDefaultScanOptionProvider = vendorSpecificDefaultScanOptionProvider;
        }

        /// <summary>
        /// Maps the customer's authentication method to a keyboard sign-in type: LoginByEmailPin
        /// gives EmailPin, LoginByPinOnly gives PinOnly or None depending on whether PIN codes are
        /// enabled for this vendor, and every other method gives UsernamePassword.
        /// </summary>
        public async Task<KeyboardAuthenticationType> GetKeyboardAuthenticationType(ISession session, Guid customerId, string vendor)
        {
            // must evaluate authentication method first.
            var authMethod = await _sppSettingsService.GetAuthenticationMethodAsync(customerId);
            if (authMethod == SettingsAuthenticationMethod.LoginByEmailPin)
                return KeyboardAuthenticationType.EmailPin;
            else if (authMethod == SettingsAuthenticationMethod.LoginByPinOnly)
            {
                // Consulted only for PIN-only sign-in; a disabled PIN then leaves no keyboard
                // sign-in at all.
                bool pinCodeEnabled = await _sppSettingsService.GetPinCodeEnabledForMFPAsync(customerId, vendor);
                if (pinCodeEnabled)
                    return KeyboardAuthenticationType.PinOnly;
                else
                    return KeyboardAuthenticationType.None;
            }
            else
                return KeyboardAuthenticationType.UsernamePassword;
        }

        /// <summary>
        /// Registration is allowed only if three checks pass in turn: the proximity-card sign-in is
        /// provisioned, card registration is enabled for the asset, and, for PIN-only sign-in, PIN
        /// codes are enabled for the vendor. The first failing check returns false without making
        /// the later lookups.
        /// </summary>
        public async Task<bool> GetEnableCardRegistration(ISession session, Guid customerId, string vendor, Guid assetId)
        {
           string methodName = "[ClientStateSettingsResolver.GetEnableCardRegistration]";

            var authWorkflowInSettings = await _sppSettingsService.GetAuthWorkflowDefinitionInSettingsAsync(customerId);

            // With the workflow defined in settings, the card flag comes from the device's
            // release-method status, which reads false if that lookup throws or returns nothing;
            // otherwise it comes from the workflows the session's device reports, and a missing
            // AuthWorkflows object also reads as false.
            bool proximityCardEnabled = authWorkflowInSettings ? (await GetReleaseMethodsStatusAsync(customerId, assetId, vendor)).ProximityCardEnabled : session.Device.AuthWorkflows?.IsProximityCardEnabled ?? false;

            // card registration is denied if card authWorkflow has not been provided to the MFP
            if (!proximityCardEnabled)
            {
                // The denial is logged at verbose level with the asset id, passing default(Vendor)
                // as the vendor argument.
                _logProvider.Runtime.LogVerbose(default(Vendor), String.Format("{0} Card registration denied for asset: {1} because it has not been provisioned via the card sign-in workflow.", methodName, assetId));
                return false;
            }

            // if card registration has been turned off for this device, return false
            var cardReadersEnabledForAsset = await _sppSettingsService.GetCardRegistrationEnabledAsync(customerId, assetId);
            // A per-asset switch, checked only after the card workflow check has passed.
            if (!cardReadersEnabledForAsset) return false;

            //Do not enable card registration if authentication method is authenticate by pin only and enable pin is turned off.
            var authMethod = await _sppSettingsService.GetAuthenticationMethodAsync(customerId);
            // Starts true so that any authentication method other than LoginByPinOnly allows
            // registration; for example LoginByEmailPin ends with true, while LoginByPinOnly with
            // PIN codes disabled ends with false.
            var enableCardRegistration = true;
            if (authMethod == SettingsAuthenticationMethod.LoginByPinOnly)
                enableCardRegistration = await _sppSettingsService.GetPinCodeEnabledForMFPAsync(customerId, vendor);
            if (!enableCardRegistration)
                return false;
            return true;
        }

        /// <summary>
        /// This method and the ones down to GetKeepaliveInterval each forward a single
        /// settings-service call with no defaults or error handling, so exceptions from the service
        /// reach the caller unchanged.
        /// </summary>
        public async Task<bool> GetEnablePinCode(Guid customerId, string vendor)
        {
            bool pinCodeEnabled = await _sppSettingsService.GetPinCodeEnabledForMFPAsync(customerId, vendor);
            return pinCodeEnabled;
        }

        public async Task<bool> GetDisplayJobOwner(Guid customerId)
        {
            return await _sppSettingsService.GetDisplayJobOwnerAsync(customerId);
        }

        public async Task<int> GetNetworkTimeout(Guid customerId, Guid assetId)
        {
            return await _sppSettingsService.GetNetworkTimeoutAsync(customerId, assetId);
        }

        public async Task<bool> GetSecurePrintFailoverAllowedAsync(Guid customerId)
        {
            return await _sppSettingsService.GetSecurePrintFailoverAllowedAsync(customerId);
        }

        public async Task<bool> GetSecurePrintFailoverForcedAsync(Guid customerId)
        {
            return await _sppSettingsService.GetSecurePrintFailoverForcedAsync(customerId);
        }

        /// <summary>
        /// Combines two settings-service values with the opt-out stored on the session's user, so
        /// the result depends on the signed-in user as well as the customer and asset.
        /// </summary>
        public async Task<TouchlessPrintSettings> GetTouchlessPrintSettings(ISession session, Guid customerId, Guid assetId)
        {
            var touchlessPrintEnabled = await _sppSettingsService.GetTouchlessPrintEnabledAsync(customerId, assetId);
            // The delay is read per customer, while the enabled flag above is read per asset.
            var touchlessPrintUIDelaySeconds = await _sppSettingsService.GetTouchlessPrintUIDelaySecondsAsync(customerId);
            // Taken from the session without any service call.
            var touchlessPrintUserOptOut = session.User.UserFeatureSettings.TouchlessPrintUserOptOut;

            return new TouchlessPrintSettings()
            {
                TouchlessPrintEnabled = touchlessPrintEnabled,
                TouchlessPrintUIDelaySeconds = touchlessPrintUIDelaySeconds,
                TouchlessPrintUserOptOut = touchlessPrintUserOptOut
            };
        }

        /// <summary>
        /// Returns one of three results: all options false when the finishing UI is switched off,
        /// the device's own supported options when they can be read, or a fallback with only copies
        /// enabled.
        /// </summary>
        public async Task<PrinterSupportedFinishingOptions> GetFinishingOptions(Guid customerId, Guid assetId)
        {
            string methodName = "[ClientStateSettingsResolver.GetFinishingOptions]";
            // Read synchronously and checked before any device lookup, so a disabled UI never
            // touches device settings.
            var finishingUIEnabled = _sppSettingsService.GetFinishingUIEnabled();
            if (!finishingUIEnabled)
            {
                return new PrinterSupportedFinishingOptions()
                {
                    Copies = false,
                    Duplex = false,
                    Mono = false
                };
            }

            SecurePrinterSettingsResponse deviceSettings = null;

            // A failure here is logged and swallowed; deviceSettings stays null and the method
            // falls through to the fallback below.
            try
            {
                deviceSettings = await _sppSettingsService.GetDeviceSettingsAsync(customerId, assetId);
            }
            catch (Exception ex)
            {
                _logProvider.Runtime.LogError(default(Vendor), ex, $"{methodName} Error checking device settings: [{assetId}] is not a valid Asset Id.");
            }

            if (deviceSettings != null && deviceSettings.SupportedFinishingOptions != null)
            {
                return new PrinterSupportedFinishingOptions(deviceSettings.SupportedFinishingOptions);
            }

            // Reached when the lookup threw, returned null, or carried no finishing options.
            return new PrinterSupportedFinishingOptions()
            {
                Copies = true,
                Duplex = false,
                Mono = false
            };
        }

        public async Task<bool> GetProfilingEnabledAsync(Guid customerId, Guid assetId)
        {
            return await _sppSettingsService.GetProfilingEnabledForAssetAsync(customerId, assetId);
        }

        public async Task<bool> GetJobCostingEnabledAsync(Guid customerId)
        {
            return await _sppSettingsService.GetJobCostingEnabledAsync(customerId);
        }

        public async Task<bool> GetJobCostingPersonalAccountDisallowedAsync(Guid customerId)
        {
            return await _sppSettingsService.GetJobCostingPersonalAccountDisallowedAsync(customerId);
        }

        public async Task<bool> GetJobCostingApplyBillingOptionForCopyingOnlyAsync(Guid customerId)
        {
            return await _sppSettingsService.GetJobCostingApplyBillingOptionForCopyingOnlyAsync(customerId);
        }

        public async Task<bool> GetJobCostingCopyLockEnabledAsync(Guid customerId)
        {
            return await _sppSettingsService.GetJobCostingCopyLockEnabledAsync(customerId);
        }

        public async Task<bool> GetAuthToHomeEnabledAsync(Guid customerId, Guid assetId)
        {
            return await _sppSettingsService.GetAuthToHomeEnabledAsync(customerId, assetId);
        }

        public async Task<SettingsCardReaderSupported> GetCardReaderSupportedAsync(Guid customerId, Guid assetId)
        {
            return await _sppSettingsService.GetCardReaderSupportedAsync(customerId, assetId);
        }

        public async Task<bool> GetPollRetryCardReaderRegistrationAsync(Guid customerId)
        {
            return await _sppSettingsService.GetPollRetryCardReaderRegistrationAsync(customerId);
        }

        public async Task<bool> GetEnableUiHelpAsync(Guid customerId)
        {
            return await _sppSettingsService.GetEnableUiHelpAsync(customerId);
        }

        public async Task<bool> GetEvritroHomeIsReviewDocumentsAsync(Guid customerId, Guid assetId)
        {
            return await _sppSettingsService.GetEvritroHomeIsReviewDocumentsAsync(customerId, assetId);
        }

        public async Task<bool> GetBypassWalkupScreenAsync(Guid customerId)
        {
            return await _sppSettingsService.GetBypassWalkupScreenAsync(customerId);
        }

        public async Task<bool> GetScanToEnabledAsync(Guid customerId, string vendor, Guid assetId)
        {
            return await _sppSettingsService.GetScanToEnabledAsync(customerId, vendor, assetId);
        }

        public async Task<bool> GetHidePrintAndRetainAsync(Guid customerId, Guid assetId)
        {
            return await _sppSettingsService.GetHidePrintAndRetainAsync(customerId, assetId);
        }

        public async Task<bool> GetHidePrintOptionsAsync(Guid customerId, Guid assetId)
        {
            return await _sppSettingsService.GetHidePrintOptionsAsync(customerId, assetId);
        }

        public async Task<ScanToEmailSettings> GetScanToEmailSettingsAsync(Guid customerId, Guid assetId)
        {
            return await _sppSettingsService.GetScanToEmailSettingsAsync(customerId, assetId);
        }

        public async Task<ScanToOffice365Settings> GetScanToOffice365SettingsAsync(Guid customerId, Guid assetId)
        {
            return await _sppSettingsService.GetScanToOffice365SettingsAsync(customerId, assetId);
        }

        public async Task<ScanToNetworkFolderSettings> GetScanToNetworkFolderSettingsAsync(Guid customerId, Guid assetId)
        {
            return await _sppSettingsService.GetScanToNetworkFolderSettingsAsync(customerId, assetId);
        }

        public async Task<ScanToFaxSettings> GetScanToFaxSettingsAsync(Guid customerId, Guid assetId)
        {
            return await _sppSettingsService.GetScanToFaxSettingsAsync(customerId, assetId);
        }

        public async Task<bool> GetForceOnPremiseHpHomeDeviceAuthViaOxpdAsync(Guid customerId)
        {
            return await _sppSettingsService.GetForceOnPremiseHpHomeDeviceAuthViaOxpdAsync(customerId);
        }

        public async Task<bool> GetRicohForceLogoutIfUserBalanceInsufficientAsync(Guid customerId)
        {
            return await _sppSettingsService.GetRicohForceLogoutIfUserBalanceInsufficientAsync(customerId);
        }


        public bool GetIsCloudBasedSiteService()
        {
            return _sppSettingsService.GetIsCloudBasedSiteService();
        }

        public async Task<bool> GetLocalLoginAttemptLoggingEnabled(Guid customerId)
        {
            return await _sppSettingsService.GetLocalLoginAttemptLoggingEnabledAsync(customerId);
        }

        public async Task<bool> GetEnableUserAuthTtl(Guid customerId)
        {
            return await _sppSettingsService.GetEnableUserAuthTtlAsync(customerId);
        }

        public async Task<int> GetKeepaliveInterval(Guid customerId)
        {
            return await _sppSettingsService.GetKeepaliveIntervalAsync(customerId);
        }

        /// <summary>
        /// The provider answers synchronously; Task.FromResult only wraps its string to fit the
        /// asynchronous signature.
        /// </summary>
        public Task<string> GetDefaultScanOptions(Guid customerId, string vendor, Guid assetId)
        {
            return Task.FromResult(_vendorSpecificDefaultScanOptionProvider.GetVendorSpecificDefaultScanOption(customerId, vendor, assetId));
        }

        /// <summary>
        /// Returns the service's task directly instead of awaiting it, so the result and any fault
        /// come straight from the service.
        /// </summary>
        public Task<bool> GetMfp24CardTypeMissingErrorCorrection(Guid customerId)
        {
            return _sppSettingsService.GetMfp24CardTypeMissingErrorCorrection(customerId);
        }        

        public async Task<AccessToMoreDeviceFunction?> GetAccessToMoreDeviceFunction(Guid customerId, Guid assetId)
        {
            return await _sppSettingsService.GetAccessToMoreDeviceFunctionAsync(customerId, assetId);
        }

        /// <summary>
        /// Reads release-method status from the device settings and never throws: a failed lookup
        /// or a missing status yields the all-false default.
        /// </summary>
        public async Task<ReleaseMethodsStatus> GetReleaseMethodsStatusAsync(Guid customerId, Guid assetId, string vendor)
        {
            string methodName = "[ClientStateSettingsResolver.GetReleaseMethodsStatusAsync]";

            // Built before the lookup so the same all-false object serves both the null path and
            // the exception path.
            var defaultStatus = new ReleaseMethodsStatus
            {
                ProximityCardEnabled = false,
                UsernameAndPasswordEnabled = false,
                QrSignInEnabled = false
            };

            try
            {
                var deviceSettings = await _sppSettingsService.GetDeviceSettingsAsync(customerId, assetId);

                // For vendors the helper reports as lacking QR sign-in, the QR flag is forced to
                // false on the returned status object itself, overriding whatever the device
                // settings held.
                if (!VendorFeatureSupportHelper.GetQrSignInAvailableForMFP(vendor) && deviceSettings?.ReleaseMethodsStatus != null)
                    deviceSettings.ReleaseMethodsStatus.QrSignInEnabled = false;
                // The null-conditional keeps a null settings object from throwing and routes it to
                // the default.
                return deviceSettings?.ReleaseMethodsStatus ?? defaultStatus;
            }

            catch (Exception ex)
            {
                // Logs the customer and asset ids and returns the all-false default, so callers
                // such as card registration read a failure as not enabled.
                _logProvider.Runtime.LogError(default(Vendor), ex, $"{methodName} Error retrieving release methods status for customerId: {customerId}, assetId: {assetId}");
                return defaultStatus;
            }
        }

    }
}
