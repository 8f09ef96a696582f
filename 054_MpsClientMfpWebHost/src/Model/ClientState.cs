using Mps.Client.Mfp.Service.Commons.Constants;
using Mps.Client.Mfp.Service.Commons.Web.Implementation;
using Mps.Client.Mfp.WebHost.Implementation;
using Mps.Client.Mfp.WebHost.Interfaces;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Evritro.Rest;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Web.Commons.Interface;
using System;
using System.Collections.Generic;
using ElteLix.Mps.Client.Mfp.Types;

namespace Mps.Client.Mfp.WebHost.Model
{
    /// <summary>
    /// Not sure why we have both "ClientState" and the "HomeModel" (which owns a
    /// ClientState object), since these two need to be serialized together. It seems
    /// fairly arbitrary (e.g. why isn't "ThemeCss" here too?), so ideally there should
    /// be only one master object being serialized.
    /// </summary>
    public class ClientState
    {
        #region Iso Authentication Properties
        /// <summary>
        /// Stores Access token after cloud IDP token has been exchanged for Sppservice token.
        /// </summary>
        public AccessToken AccessToken { get; set; }

        /// <summary>
        /// Stores Auth authority url for oauth.
        /// </summary>
        public string BaseUrl { get; set; }

        /// <summary>
        /// Stores Spp basic authentication credentials.
        /// </summary>
        public SppCredentials Credentials { get; set; }

        /// <summary>
        /// Stores device assetId.
        /// </summary>
        public Guid AssetId { get; set; }

        /// <summary>
        /// Stores device attestation token.
        /// </summary>
        public string AttestationToken { get; set; }

        /// <summary>
        /// Stores Customer Id.
        /// </summary>
        public Guid CustomerId { get; set; }
        #endregion

        /// <summary>
        /// Holds one of the vendor-specific state classes; which one is chosen elsewhere, and it is
        /// serialized together with this object.
        /// </summary>
        public IVendorClientState VendorClientState { get; set; }

        /// <summary>
        /// Sent to the browser interface as-is; no range check is made here.
        /// </summary>
        public int NetworkTimeoutMs { get; set; }
        public Dictionary<string, string> DynamicStrings { get; set; }
        public Dictionary<string, string> FinishingOptionImages { get; set; }
        public Dictionary<string, string> ImageSourceValues { get; set; }
        /// <summary>
        /// Flag values keyed by name; a flag that is absent is simply not in the dictionary.
        /// </summary>
        public Dictionary<string, bool> FeatureFlagValues { get; set; }

        /// <summary>
        /// This flag determines if print and retain ui should be shown in print options
        /// </summary>
        public bool HidePrintAndRetainButton { get; set; }
        /// <summary>
        /// This flag determines if print options ui should be shown
        /// </summary>
        public bool HidePrintOptionsButton { get; set; }

        /// <summary>
        /// Initialised so the browser always receives an object, even when finishing options were
        /// never filled in.
        /// </summary>
        public PrinterSupportedFinishingOptions PrinterSupportedFinishingOptions { get; set; } = new PrinterSupportedFinishingOptions();

        /// <summary>
        /// This flag determines if token authentication is to be used
        /// </summary>
        public bool UseCardAuthentication { get; set; }

        /// <summary>
        /// This flag determines if qr authentication is to be used
        /// </summary>
        public bool UseQrAuthentication { get; set; }

        /// <summary>
        /// This flag determines if card registration will be allowed via swipe
        /// </summary>
        public bool EnableCardRegistration { get; set; }

        /// <summary>
        /// This flag determines if the polling loop should retry for card registration after attempts have been exhausted
        /// </summary>
        public bool PollRetryCardReaderRegistration { get; set; }

        /// <summary>
        /// This flag determines if the UI shows "Review Documents" or "My Print Jobs" on the back end.
        /// Note that "My Print Jobs" is the new term introduced for 2206.3 and replaces "Search and Print" mode.
        /// </summary>
        public bool EvritroHomeIsReviewDocuments { get; set; }

        /// <summary>
        /// This flag determines if the walk-up screen should be bypassed based on the 'Make Report' configuration setting in Universal Print
        /// </summary>
        public bool BypassWalkupScreen { get; set; }

        /// <summary>
        /// This flag determines if scanning is enabled or not
        /// </summary>
        public bool ScanToEnabled { get; set; }

        /// <summary>
        /// JSON representation of ScanToEmailSettings
        /// </summary>
        public ScanToEmailSettings ScanToEmailSettings { get; set; }

        /// <summary>
        /// JSON representation of ScanToOffice365Settings
        /// </summary>
        public ScanToOffice365Settings ScanToOffice365Settings { get; set; }

        /// <summary>
        /// JSON representation of ScanToNetworkFolderSettings
        /// </summary>
        public ScanToNetworkFolderSettings ScanToNetworkFolderSettings { get; set; }

        /// <summary>
        /// Device type name which are been used by browser (print job / scan job / release page).
        /// </summary>
        public string Vendor { get; set; }

        /// <summary>
        /// JSON representation of ScanToFaxSettings
        /// </summary>
        public ScanToFaxSettings ScanToFaxSettings { get; set; }

        /// <summary>
        /// This variable once enabled, requests either of:
        /// - OnPremise user authentication from the SpService (defaults to Cloud based user authentication)
        /// - Authentication using the OXPd API (defaults to authentication using the REST API)
        /// </summary>
        public bool ForceOnPremiseHpHomeDeviceAuthViaOxpdAsync { get; set; }

        /// <summary>
        /// Sent to the device's browser interface with the other settings; this class only carries
        /// the value.
        /// </summary>
        public bool RicohForceLogoutIfUserBalanceInsufficient { get; set; }

        /// <summary>
        /// Log level sent to the browser interface, presumably to filter logging there as well.
        /// </summary>
        public LogLevel LogLevel { get; set; }

        public string ApplicationVersion { get; set; }

        public bool SecurePrintFailoverAllowed { get; set; }

        public bool SecurePrintFailoverForced { get; set; }

        /// <summary>
        /// Profiling and XHR cache busting are switched on per device through these values; this
        /// class only carries them.
        /// </summary>
        public bool ProfilingEnabled { get; set; }

        public bool XHRCacheBustingEnabled { get; set; }

        /// <summary>
        /// Determines if job costing where available should be shown for this device
        /// </summary>
        public bool JobCostingEnabled { get; set; }

        /// <summary>
        /// Determines if users can use personal as an option as a billing account ("Who are you copying for?")
        /// </summary>
        public bool JobCostingPersonalAccountDisallowed { get; set; }

        /// <summary>
        /// Determines if job costing billing options should only be applied to jobs that are copying
        /// or if the billing option should be applied to all other jobs
        /// </summary>
        public bool JobCostingApplyBillingOptionForCopyingOnly { get; set; }

        /// <summary>
        /// Determines if we should redirect to the device home page, if the device has already been authenticated
        /// </summary>
        public bool EnableAuthToHome { get; set; }

        /// <summary>
        /// User jobs that are not available the for Desired Destination selected will remain locked if 'JobCostingCopyLockEnabled' is enabled
        /// </summary>
        public bool JobCostingCopyLockEnabled { get; set; }

        /// <summary>
        /// Determines if our ui help functionality is enabled/disabled for this device
        /// </summary>
        public bool EnableUiHelp { get; set; }

        //This flag determines if cac token authentication is to be used.
        public bool UseCacAuthentication { get; set; }

        /// <summary>
        /// Which card readers the settings allow; read together with UseCardAuthentication.
        /// </summary>
        public SettingsCardReaderSupported CardReaderSupported { get; set; }

        /// <summary>
        /// This setting indicates that a user can enter their PC number using the
        /// keyboard. It shows a virtual on-screen keyboard for this purpose.
        /// </summary>
        public bool UseKeyboardAuthentication { get; set; }

        /// <summary>
        /// This setting indicates what kind of keyboard authentication is requested.
        /// The supported types are associatd with an int value; see the enum 
        /// KeyboardAuthenticationType in Mps.Client.Mfp.Service.Commons.Constants.
        /// </summary>
        public KeyboardAuthenticationType KeyboardAuthenticationType { get; set; }

        /// <summary>
        /// Specifies two-letter language code for this session
        /// </summary>
        public string Language { get; set; }

        /// <summary>
        /// Touchless Print settings for this session, which need to be wrapped up in JSON
        /// and sent to the SWA.
        /// </summary>
        public TouchlessPrintSettings TouchlessPrintSettings { get; set; }

        /// <summary>
        /// Part of token refresh time considtion and tore refresh token during case of keep alive is triggered
        /// </summary>
        public int KeepaliveInterval { get; set; }

        /// <summary>
        /// Stores URL Of Authentication for saving token information in local session.
        /// </summary>
        public string AuthUrl { get; set; }

        /// <summary>
        /// Stores bool for access token expiry check.
        /// </summary>
        public bool EnableUserAuthTtl { get; set; }

        /// <summary>
        /// Stores key for default scan settings
        /// </summary>
        public string DefaultScanOptions { get; set; }

        /// <summary>
        /// Indicates if current site is cloud based one or on-premise
        /// </summary>
        public bool IsCloudBasedSiteService { get; set; }

        /// <summary>
        /// This setting controls if we display the Solvimex 2400 error message or not.
        /// The XML of the card type can be malformed before fw 10.8 which is causing
        /// the Solvimex Card Service to be unable to interpret it.
        /// </summary>
        public bool Mfp24CardTypeMissingErrorCorrection { get; set; }

        /// <summary>
        /// Determines if the site settings allows the UI to show Access to More Device Functions button.
        /// </summary>
        public AccessToMoreDeviceFunction? AccessToMoreDeviceFunctionSettings { get; set; }

        /// <summary>
        /// Determines if we should log previous local login attempts to the device.
        /// </summary>
        public bool LocalLoginAttemptLoggingEnabled { get; set; }

        /// <summary>
        /// When enabled UI shows a custom message box when pending user interlock message shown from a previous interaction.
        /// </summary>
        public bool PendingInterlockMessages { get; set; }

        /// <summary>
        /// Applies to HP 3300+ platform. This flag determines whether display of the job owner name
        /// should be suppressed when there is no server-side job grouping.
        /// </summary>
        public bool DisplayJobOwner { get; set; } = true;
    }
}
