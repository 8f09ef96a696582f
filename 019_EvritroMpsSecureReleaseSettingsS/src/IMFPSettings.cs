using System;
using System.Collections.Generic;

namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// Represents the base data strcuture for IMFP settings.
    /// </summary>
    public class BaseIMFPSettings
    {
        /// <summary>
        /// Gets or sets a value indicating whether to enable pull print.
        /// </summary>
        public bool? EnablePullPrint { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether only secure jobs can be printed.
        /// </summary>
        public bool? SecureOnlyPrint { get; set; }

        /// <summary>
        /// Gets or sets the supported card types. Since this is a CAC confguration setting, and it is not expected to be accepted by the set API, it should be read-only.
        /// </summary>
        public string? Mfp24SupportedCards { get; set; }

        /// <summary>
        /// Gets or sets the Mfp24 card decode configuration overrides.
        /// </summary>
        public Mfp24CardDecodeConfig[]? Mfp24CardDecodeConfigOverrides { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to display job owner.
        /// </summary>
        public bool? DisplayJobOwner { get; set; }

        /// <summary>
        /// Gets or sets the job request limit.
        /// </summary>
        public int JobRequestLimit { get; set; }

        /// <summary>
        /// Gets or sets the network timeout value.
        /// </summary>
        public int NetworkTimeout { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to authenticate to home.
        /// </summary>
        public bool? AuthToHome { get; set; }

        /// <summary>
        /// Gets or sets the touchless print settings.
        /// </summary>
        public TouchlessPrintSettings? TouchlessPrintSettings { get; set; }

        /// <summary>
        /// Gets or sets the profiling settings.
        /// </summary>
        public ProfilingSettings? ProfilingSettings { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to poll retry card reader registration.
        /// </summary>
        public bool? PollRetryCardReaderRegistration { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether evritro home is review documents.
        /// </summary>
        public bool? EvritroHomeIsReviewDocuments { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to bypass walk-up screen.
        /// </summary>
        public bool? BypassWalkupScreen { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether scan to is enabled.
        /// </summary>
        public bool? ScanToEnabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to Mfp24 card type missing error correction.
        /// </summary>
        public bool Mfp24CardTypeMissingErrorCorrection { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to Hp callback logout disabled.
        /// </summary>
        public bool? HpCallbackLogoutDisabled { get; set; }
    }

    /// <summary>
    /// Represents the data structure for IMFP settings.
    /// </summary>
    public class IMFPSettings : BaseIMFPSettings
    {
        /// <summary>
        /// Gets or sets a value indicating whether print and retain button is hidden.
        /// </summary>
        public bool HidePrintAndRetainButton { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether print options button is hidden.
        /// </summary>
        public bool HidePrintOptionsButton { get; set; }

        /// <summary>
        /// Gets or sets the scan-to-email device settings.
        /// </summary>
        public ScanToEmailSettings? ScanToEmailSettings { get; set; }

        /// <summary>
        /// Gets or sets the scan-to-fax device settings.
        /// </summary>
        public ScanToFaxSettings? ScanToFaxSettings { get; set; }

        /// <summary>
        /// Gets or sets the scan-to-Office365 (OneDrive &amp; SharePoint) device settings.
        /// </summary>
        public ScanToOffice365Settings? ScanToOffice365Settings { get; set; }

        /// <summary>
        /// Gets or sets the scan-to-network folder device settings.
        /// </summary>
        public ScanToNetworkFolderSettings? ScanToNetworkFolderSettings { get; set; }

        /// <summary>
        /// Gets or sets the scan default settings.
        /// </summary>
        public ScanDefaultOptions? ScanDefaultOptions { get; set; }
    }

    /// <summary>
    /// Model Class for Card Reader Configuration.
    /// </summary>
    public class CardReaderSupported
    {
        /// <summary>
        /// Gets or sets the vendor ID.
        /// </summary>
        public string? Vid { get; set; }

        /// <summary>
        /// Gets or sets the product ID.
        /// </summary>
        public string? Pid { get; set; }

        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        public int? Version { get; set; }
    }

    /// <summary>
    /// Model Class for HomeScreen configuration.
    /// </summary>
    public class HomeScreenButton
    {
        /// <summary>
        /// Gets or sets the button name.
        /// </summary>
        public string? Name { get; set; }

        /// <summary>
        /// Gets or sets the button description.
        /// </summary>
        public string? Description { get; set; }
    }

    /// <summary>
    /// Model Class for PIN code configuration.
    /// </summary>
    public class PinCodeSettings
    {
        /// <summary>
        /// Gets or sets a value indicating whether PIN code authentication is enabled.
        /// </summary>
        public bool PinCodeEnabled { get; set; }

        /// <summary>
        /// Gets or sets the PIN code length.
        /// </summary>
        public int PinCodeLength { get; set; }

        /// <summary>
        /// Gets or sets the PIN code character set.
        /// </summary>
        public PinCodeCharSet PinCodeCharSet { get; set; }
    }

    /// <summary>
    /// Model Class for Touchless Print Settings.
    /// </summary>
    public class TouchlessPrintSettings
    {
        /// <summary>
        /// Gets or sets a value indicating whether Touchless Print is enabled.
        /// </summary>
        public bool? TouchlessPrintEnabled { get; set; }

        /// <summary>
        /// Gets or sets the time in seconds before JSPF releases the Smart UI thread.
        /// </summary>
        public int TouchlessPrintUIDelaySeconds { get; set; }
    }

    /// <summary>
    /// Model Class for Profiling Setting.
    /// </summary>
    public class ProfilingSettings
    {
        /// <summary>
        /// Gets or sets a value indicating whether profiling is enabled.
        /// </summary>
        public bool? ProfilingEnabled { get; set; }

        /// <summary>
        /// Gets or sets the list of profiling asset IDs.
        /// </summary>
        public List<Guid>? ProfilingAssetIDs { get; set; }

        /// <summary>
        /// Gets or sets the profiling expiration date and time.
        /// </summary>
        public string? ProfilingExpirationDateTime { get; set; }
    }
}
