using System;

namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>
    /// Release Type
    /// </summary>
    [Flags]
    public enum ReleaseType
    {
        /// <summary>
        /// Zero means no release method is set; test the other values with HasFlag or bitwise AND,
        /// not equality.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Values are powers of two so they combine; MobileRelease and ProximityCard together give
        /// 3.
        /// </summary>
        MobileRelease = 1,
        ProximityCard = 2,
        UsernameAndPassword = 4,
        /// <summary>
        /// Any new release method must take the next free power of two, 16.
        /// </summary>
        SR25 = 8
    }

    /// <summary>
    /// Release options
    /// </summary>
    public enum ReleaseOptions
    {
        /// <summary>
        /// Optimize the list of jobs showed to the user
        /// </summary>
        Optimized = 0,

        /// <summary>
        /// Show all available jobs
        /// </summary>
        AllJobs = 1,

        /// <summary>
        /// Let the user select which jobs to release
        /// </summary>
        SelectFromList = 2
    }

    /// <summary>
    /// Job storage locations
    /// </summary>
    public enum JobStorageLocations
    {
        /// <summary>
        /// Store the job data in MPS and on premises
        /// </summary>
        CloudAndOnPremise,

        /// <summary>
        /// Store the job data on premises only
        /// </summary>
        OnPremiseOnly
    }

    /// <summary>
    /// The orientation of label in print queue.
    /// </summary>
    public enum LabelOrientation
    {
        /// <summary>
        /// Numeric values follow declaration order from 0, so reordering members changes stored and
        /// serialized values.
        /// </summary>
        LeftRight,
        RightLeft,
        TopBottom,
        BottomTop
    }

    /// <summary>
    /// Authentication provider
    /// </summary>
    public enum AuthenticationProvider
    {
        /// <summary>
        /// Internal is 0, so a settings object with no provider set is treated as Internal.
        /// </summary>
        Internal = 0,
        /// <summary>
        /// OpenIdCustom uses the OpenIdCustom discovery url, client id and encrypted secret on the
        /// settings.
        /// </summary>
        OpenIdCustom = 1
    }

    /// <summary>
    /// PC-4141 Additional Options in App Designer
    /// </summary>
    public enum DeviceLoginOption
    {
        /// <summary>
        /// Zero is the default, so unset settings use the default device password.
        /// </summary>
        UseDefaultDevicePassword = 0,
        PerDevicePassword = 1
    }

    /// <summary>
    /// Pin Code character set
    /// </summary>
    public enum PinCodeCharSet
    {
        /// <summary>
        /// Zero is the default, so unset PIN settings mean digits only.
        /// </summary>
        Numeric = 0,
        AlphaNumeric=1
    }

    /// <summary>
    /// Default is 0, so an unset value falls back to the default email auth behaviour.
    /// </summary>
    public enum EmailAuthType
    {
        /// <summary>
        /// Default, Enable and Disable correspond to a null, true and false override.
        /// </summary>
        Default = 0,
        Enable = 1,
        Disable = 2
    }
}
