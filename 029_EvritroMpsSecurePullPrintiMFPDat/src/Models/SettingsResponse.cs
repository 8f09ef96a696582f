/*
 * Carries a customer's settings for the printer application: enabled authentication methods, card
 * reader Vid and Pid, home screen button, theme, PIN rules, pull print and touchless print
 * switches, job costing rules, profiling, scan destination settings and vendor-specific switches.
 * Non-nullable values read false or 0 when absent from deserialized data, while nullable ones stay
 * null. This lets a reader tell an unset option from an explicit false.
 */
using System;
using System.Collections.Generic;

namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    public class ProvisioningToolInfo
    {
        public bool CloudSecured { get; set; }

        public string SecuredAssembly { get; set; }

        public string SecuredVersion { get; set; }

        public string DeploymentConnector { get; set; }
    }

    public class SettingsResponse
    {
        /// <summary>
        /// A string-to-string map whose keys and values this class does not interpret.
        /// </summary>
        public IDictionary<string, string> FieldProtection { get; set; }

        public bool EmailAuthenticationEnabled { get; set; }

        public SettingsUserAuthenticationEnabled UserAuthenticationEnabled { get; set; }

        public SettingsCardReaderSupported CardReaderSupported { get; set; }

        public SettingsHomeScreenButton HomeScreenButton { get; set; }

        public string Theme { get; set; }

        public bool CardRegistrationDisabled { get; set; }

        public bool? EnablePullPrint { get; set; }

        public bool? SecurePrintOnly { get; set; }

        public bool? AuthToHome { get; set; }

        public string Mfp24SupportedCards { get; set; }

        public bool? DisplayJobOwner { get; set; }

        public bool PinCodeEnabled { get; set; }

        /// <summary>
        /// A plain int with no range check here, so a missing value reads as 0.
        /// </summary>
        public int PinCodeLength { get; set; }

        public bool PinCodeNumericOnly { get; set; }

        public bool? TouchlessPrintEnabled { get; set; }

        /// <summary>
        /// Null when not given, unlike NetworkTimeout and JobRequestLimit below, which read 0 when
        /// missing.
        /// </summary>
        public int? TouchlessPrintUIDelaySeconds { get; set; }

        public int NetworkTimeout { get; set; }

        public int JobRequestLimit { get; set; }

        public bool SecurePrintFailoverAllowed { get; set; }

        public bool SecurePrintFailoverForced { get; set; }

        /// <summary>
        /// EnableProfiling and ProfilingEnabled are two separate properties, and this class does
        /// not keep them in step.
        /// </summary>
        public bool? EnableProfiling { get; set; }

        public SettingsAuthenticationMethod AuthenticationMethod { get; set; }

        public bool? ProfilingEnabled { get; set; }

        public List<Guid> ProfilingAssetIDs { get; set; }

        /// <summary>
        /// Kept as a string; this model does no date parsing.
        /// </summary>
        public string ProfilingExpirationDateTime { get; set; }

        public bool JobCostingEnabled { get; set; }

        public bool JobCostingCostCenterSelectionAllowed { get; set; }

        public bool JobCostingPersonalAccountDisallowed { get; set; }

        public bool JobCostingApplyBillingOptionForCopyingOnly { get; set; }

        public bool JobCostingCopyLockEnabled { get; set; }

        public bool? PollRetryCardReaderRegistration { get; set; }

        public bool? EvritroHomeIsReviewDocuments { get; set; }

        public bool? BypassWalkupScreen { get; set; }

        public bool? EnableUiHelp { get; set; }

        public bool? GuestPrintEnabled { get; set; }

        public string MobileAppLinkUrlTemplate { get; set; }

        /// <summary>
        /// An array of decode entries, null when not supplied.
        /// </summary>
        public Mfp24CardDecodeConfig[] Mfp24CardDecodeConfig { get; set; }

        public bool? Mfp24CardTypeMissingErrorCorrection { get; set; }

        public bool? HidePrintAndRetainButton { get; set; }

        public bool? HidePrintOptionsButton { get; set; }

        public bool? ScanToEnabled { get; set; }

        public ScanToEmailSettings ScanToEmailSettings { get; set; }

        public ScanToOffice365Settings ScanToOffice365Settings { get; set; }

        public ScanToNetworkFolderSettings ScanToNetworkFolderSettings { get; set; }

        public ScanToFaxSettings ScanToFaxSettings { get; set; }

        public ScanDefaultOptions ScanDefaultOptions { get; set; }

        public AccessToMoreDeviceFunction AccessToMoreDeviceFunctions { get; set; }

        public bool? AuthWorkflowDefinitionInSettingsEnabled { get; set; }

        public bool? LocalLoginAttemptLoggingEnabled { get; set; }

        public bool? DisableXeroxSNMPSpeedImprovement { get; set; }

        public bool? ForceOnPremiseHpHomeDeviceAuthViaOxpd { get; set; }

        public bool? HpCallbackLogoutDisabled { get; set; }

        public bool? RicohForceLogoutIfUserBalanceInsufficient { get; set; }
    }

    /// <summary>
    /// Each flag is a plain bool, so a method that is not mentioned reads as false.
    /// </summary>
    public class SettingsUserAuthenticationEnabled
    {
        public bool Card { get; set; }

        public bool Keyboard { get; set; }

        public bool Pin { get; set; }
    }

    public class SettingsCardReaderSupported
    {
        /// <summary>
        /// Both are held as strings, and no format is checked here.
        /// </summary>
        public string Vid { get; set; }
        public string Pid { get; set; }
    }
}
