using System;

namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// Defines the <see cref="AuthenticationProvider" />.
    /// </summary>
    public enum AuthenticationProvider
    {
        /// <summary>
        /// Defines the Internal option
        /// </summary>
        Internal = 0,

        /// <summary>
        /// Defines the OpenIdCustom option
        /// </summary>
        OpenIdCustom = 1
    }

    /// <summary>
    /// Defines the <see cref="DeviceLoginOption" /> enum.
    /// </summary>
    public enum DeviceLoginOption
    {
        /// <summary>
        /// UseDefaultDevicePassword.
        /// </summary>
        UseDefaultDevicePassword = 0,

        /// <summary>
        /// PerDevicePassword.
        /// </summary>
        PerDevicePassword = 1,
    }

    /// <summary>
    /// Defines the <see cref="EmailAuthType" />.
    /// </summary>
    public enum EmailAuthType
    {
        /// <summary>
        /// Gets or sets the value of the <see cref="Default" />. Email auth is SR 2.4 default.
        /// </summary>
        Default = 0,

        /// <summary>
        /// Gets or sets the value of the <see cref="Enable" />. Enable email authentication for all devices.
        /// </summary>
        Enable = 1,

        /// <summary>
        /// Gets or sets the value of the <see cref="Disable" />. Disable email authentication for all devices.
        /// </summary>
        Disable = 2
    }

    /// <summary>
    /// Defines the <see cref="EmailToFaxGatewayOptions" />.
    /// </summary>
    public enum EmailToFaxGatewayOptions
    {
        /// <summary>
        /// Defines the RightFaxMailboxPatternMatching option
        /// </summary>
        RightFaxMailboxPatternMatching = 0,

        /// <summary>
        /// Defines the RightFaxAddressDescriptionRouting option
        /// </summary>
        RightFaxAddressDescriptionRouting = 1,

        /// <summary>
        /// Defines the IETFAddressing option
        /// </summary>
        IETFAddressing = 2
    }

    /// <summary>
    /// Job Storage Locations.
    /// </summary>
    public enum JobStorageLocations
    {
        /// <summary>
        /// Cloud and On-Premise.
        /// </summary>
        CloudAndOnPremise = 0,

        /// <summary>
        /// On-Premise only.
        /// </summary>
        OnPremiseOnly = 1,
    }

    /// <summary>
    /// Defines the <see cref="LabelOrientation" />.
    /// </summary>
    public enum LabelOrientation
    {
        /// <summary>
        /// Gets or sets the value of the <see cref="LeftRight" />.
        /// </summary>
        LeftRight = 0,

        /// <summary>
        /// Gets or sets the value of the <see cref="RightLeft" />.
        /// </summary>
        RightLeft = 1,

        /// <summary>
        /// Gets or sets the value of the <see cref="TopBottom" />. Navigation Pane: Label on top; Icon on bottom Button: Icon on left; Label on right Icon Only: Icon Only
        /// </summary>
        TopBottom = 2,

        /// <summary>
        /// Gets or sets the value of the <see cref="BottomTop" />. Icon on top; Label on bottom.
        /// </summary>
        BottomTop = 3
    }

    /// <summary>
    /// The Log On Experience Enumeration
    /// </summary>
    public enum LogOnExperience
    {
        /// <summary>
        /// Defines the SecurePrint option
        /// </summary>
        SecurePrint = 0,

        /// <summary>
        /// Defines the DeviceHomeScreen option
        /// </summary>
        DeviceHomeScreen = 1,

        /// <summary>
        /// Defines the TouchLessPrint option
        /// </summary>
        TouchLessPrint = 2,

        /// <summary>
        /// Defines the Review Documents option
        /// </summary>
        ReviewDocuments = 3
    }

    /// <summary>
    /// Defines the <see cref="PinCodeCharSet"/> enum.
    /// </summary>
    public enum PinCodeCharSet
    {
        /// <summary>
        /// Numeric.
        /// </summary>
        Numeric = 0,

        /// <summary>
        /// AlphaNumeric.
        /// </summary>
        AlphaNumeric = 1,
    }

    /// <summary>
    /// Defines the <see cref="ReleaseOptions" />.
    /// </summary>
    public enum ReleaseOptions
    {
        /// <summary>
        /// The Optimized.
        /// </summary>
        Optimized = 0,

        /// <summary>
        /// The AllJobs.
        /// </summary>
        AllJobs = 1,

        /// <summary>
        /// The SelectFromList.
        /// </summary>
        SelectFromList = 2,
    }

    /// <summary>
    /// Defines the <see cref="ReleaseType" />.
    /// </summary>
    [Flags]
    public enum ReleaseType
    {
        /// <summary>
        /// Defines the Unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Defines the MobileRelease.
        /// </summary>
        MobileRelease = 1,

        /// <summary>
        /// Defines the ProximityCard.
        /// </summary>
        ProximityCard = 2,

        /// <summary>
        /// Defines the UsernameAndPassword.
        /// </summary>
        UsernameAndPassword = 4,

        /// <summary>
        /// Defines the SR25.
        /// </summary>
        SR25 = 8,
    }

    /// <summary>
    /// Defines the <see cref="ScanColorMode" />.
    /// </summary>
    public enum ScanColorMode
    {
        /// <summary>
        /// Defines the Color.
        /// </summary>
        Color,

        /// <summary>
        /// Defines the Grayscale.
        /// </summary>
        Grayscale,

        /// <summary>
        /// Defines the Mono.
        /// </summary>
        Mono,
    }

    /// <summary>
    /// Defines the <see cref="ScanOrientation" />.
    /// </summary>
    public enum ScanOrientation
    {
        /// <summary>
        /// Defines the Landscape.
        /// </summary>
        Landscape,

        /// <summary>
        /// Defines the Portrait.
        /// </summary>
        Portrait,
    }

    /// <summary>
    /// Defines the <see cref="ScanQuality" />.
    /// </summary>
    public enum ScanQuality
    {
        /// <summary>
        /// Defines the Medium.
        /// </summary>
        Medium,

        /// <summary>
        /// Defines the High.
        /// </summary>
        High,

        /// <summary>
        /// Defines the Low.
        /// </summary>
        Low,
    }

    /// <summary>
    /// Defines the <see cref="ScanSides" />.
    /// </summary>
    public enum ScanSides
    {
        /// <summary>
        /// Defines the SingleSided.
        /// </summary>
        SingleSided,

        /// <summary>
        /// Defines the DoubleSided.
        /// </summary>
        DoubleSided,
    }
}
